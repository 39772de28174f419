using UnityEngine;

public class soundcontroller : MonoBehaviour {

	public AudioClip bowpullsound;
	public AudioClip bowreleasesound;
	public AudioClip levelcompletesound;
	public AudioClip levelfailsound;
	public static bool bowBool = false;

	public void bowpull()
	{
		AudioSource.PlayClipAtPoint(bowpullsound, transform.position);
	}

	public void bowreleasee()
	{
		AudioSource.PlayClipAtPoint(bowreleasesound, transform.position);
	}

	public void levelcompletesoundd()
	{
		AudioSource.PlayClipAtPoint(levelcompletesound, transform.position);
	}

	public void levelfailsoundd()
	{
		AudioSource.PlayClipAtPoint(levelfailsound, transform.position);
	}
}
