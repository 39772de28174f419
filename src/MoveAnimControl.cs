/*
 * Keeps the object inside limits every frame while time runs: y is pulled back down to yval, and z
 * is held between zValNeg and zValPos, logging each correction.
 */
using UnityEngine;

public class MoveAnimControl : MonoBehaviour {
    public float yval;
    public float zValPos;
    public float zValNeg;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // With the game paused (timeScale 0), no clamping or logging happens.
        if (Time.timeScale > 0 )
        {
            if (this.transform.position.y >= yval)
            {
                Debug.Log("Max y value");
                Debug.Log("" + this.transform.position.y);
                // Only y is replaced; x and z are kept. There is no lower y limit.
                this.transform.position = new Vector3(this.transform.position.x, yval, this.transform.position.z);
            }
            if (this.transform.position.z >= zValPos)
            {
                Debug.Log("Max Z value");
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, zValPos);
                Debug.Log("" + this.transform.position.z);
            }
            // Example: with zValNeg -5, a z of -6.2 becomes -5. If zValNeg exceeds zValPos, both
            // checks can fire and z ends at zValNeg.
            if (this.transform.position.z <= zValNeg)
            {
                Debug.Log("Max Z value");
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, zValNeg);
                Debug.Log("" + this.transform.position.z);
            }
        }
	}
}
