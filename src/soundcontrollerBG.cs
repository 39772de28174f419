using UnityEngine;

public class soundcontrollerBG : MonoBehaviour {

	public void playBGSound()
	{
		audio.loop = true;
		audio.Play();
	}

	public void StopBGSound()
	{
		audio.Stop();
	}
}
