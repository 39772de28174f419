using UnityEngine;

public class beepcontrol : MonoBehaviour {

	public static beepcontrol obj;

	void Awake()
	{
		obj = this;
	}

	public void startBeepSound()
	{
		if(!audio.isPlaying)
		{
			audio.loop = true;
			audio.Play();
		}
	}

	public void stopBeepSound()
	{
		audio.Stop();
	}
}
