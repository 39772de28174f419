/*
 * Moves the object back and forth along x forever using iTween; each finished leg calls the other
 * callback, which starts the reverse leg.
 */
using UnityEngine;

public class MovingObjScript : MonoBehaviour
{
	public	float startx=11,endx=-9;
	/// <summary>
	/// The "time" value is seconds per leg, so larger values move slower.
	/// </summary>
	public float speed=1;
	// Use this for initialization
	void Start ()
	{
		// The first leg starts from the object's current x, not from startx.
		iTween.MoveTo(this.gameObject, iTween.Hash("x", endx, "time", speed, "easeType", iTween.EaseType.linear, "OnComplete", "complete1"));
	
	}
	void complete1()
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("x", startx, "time", speed, "easeType", iTween.EaseType.linear, "OnComplete", "complete2"));

	}
	void complete2()
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("x", endx, "time", speed, "easeType", iTween.EaseType.linear, "OnComplete", "complete1"));

	}
}
