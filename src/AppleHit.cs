using UnityEngine;

public class AppleHit : MonoBehaviour {

	// the arrow reaching the apple counts it, and the GameManager checks the level
	void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.name=="arr(Clone)")
		{
			PlayerPrefs.SetInt("AppleShooted",PlayerPrefs.GetInt("AppleShooted")+1);
			rigidbody.isKinematic = false;
			GameObject.FindWithTag("GameManager").SendMessage("CheckLevelComplete");
		}
	}
}
