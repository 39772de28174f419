/*
 * Waits two seconds, then plays menusdloop on the attached AudioSource and replays it every seven
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class MenuSounds : MonoBehaviour
{
    public AudioClip menusdloop;
    void Start()
    {
        StartCoroutine(wait(2));
    }

    // Update is called once per frame

    void Update()
    {

    }

    IEnumerator wait(float sec)
    {

        yield return new WaitForSeconds(sec);

        sdloop();

    }
    void sdloop()
    {
        
		audio.clip = menusdloop;
		audio.Play ();
		StartCoroutine(wait(7));
    }
}
