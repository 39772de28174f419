using UnityEngine;

public class MenuManager : MonoBehaviour {

	// true while the classic (endless distance) mode is played
	public static bool classicMode = false;
}
