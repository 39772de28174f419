// Stand-in for the ad network that gameConfigs shows its page ads through: nothing is shown,
// it prints which page's ad it would show.
using UnityEngine;

public static class AdNetwork
{
	public static void showAd (string page)
	{
		Debug.Log ("ad: " + page);
	}
}
