using UnityEngine;
using System;
using System.Collections;

public class OnTriggerAnim : MonoBehaviour {

	public string s;
	Vector3 headApplePos;
	GameObject headApp;
	bool animating;
	Animation charAnim;
	GameObject lev;
	GameObject charact;
	string idlePosName;
	GameObject ClassicChar;
	public Material CharDress;
	GameObject shootArrow;
	string colliderName;
	GameObject bloodEffect;

	bool playShot = false;
	public static string currentDiename;

	public GameObject CharacterObj;
	private bool blueRagDoll;
	public string isSet;

	// Use this for initialization
	void Start () 
	{

		charAnim = GameObject.Find("TChar").animation;
		lev = GameObject.Find("Level"+PlayerPrefs.GetInt("Level").ToString());

		if(lev != null && MenuManager.classicMode)
		{
			charact = lev.transform.FindChild("TChar").gameObject;
		}
		ClassicChar = GameObject.Find("apple_shooter_4:polySurface90");
		currentDiename = CharacterObj.name;

		SetIdlePosName();

	}
	void SetIdlePosName()
	{
		switch (PlayerPrefs.GetInt("Level")) {
		
		case 1:
			idlePosName = "Idle";
			break;
		case 2:
			idlePosName = "IdleT";
			break;
		case 3:
			idlePosName = "level3";
			break;
		case 4:
			idlePosName = "level6";
			break;
		case 5:
			idlePosName = "level5";
			break;
		case 6:
			idlePosName = "level6";
			break;
		case 7:
			idlePosName = "IdleT";
			break;
		case 8:
			idlePosName = "level3";
			break;
		case 9:
			idlePosName = "level5";
			Debug.Log("Level5   Pos");
			break;
		case 10:
			idlePosName = "IdleT";
			break;
		}

	}

	void OnTriggerEnter(Collider coll)
	{

		if(coll.gameObject.name=="arr(Clone)")
		{

			bloodEffect = Instantiate(Resources.Load("BloodEffect"),coll.transform.position,coll.transform.rotation)as GameObject;
			GameObject MainCam = GameObject.Find("Main Camera");
			MainCam.audio.Stop();




			if(!MenuManager.classicMode)
				GameObject.Find("Level"+PlayerPrefs.GetInt("Level").ToString()).SendMessage("DeActiveIsK");
			else
				GameObject.Find("Level1").SendMessage("DeActiveIsK");
			
			Debug.Log(PlayerPrefs.GetInt("Level"));
		 
			Destroy(coll.gameObject);

			 playShot=true;
		

			 shootArrow =Instantiate(Resources.Load("arrMe")) as GameObject;
			 shootArrow.rigidbody.isKinematic=false;
			shootArrow.transform.position=(coll.transform.position);
			 shootArrow.transform.parent=transform;
			 shootArrow.transform.rotation=(coll.transform.rotation);

			Debug.Log("Hittttttttttttttttt");

			 AnimateChar(coll);
		}
	}

	void CheckHitPoint(GameObject ragdoll)
	{

	}

	void AnimateChar(Collider coll)
	{
		AudioSource.PlayClipAtPoint(Resources.Load("HitPerson") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);


		Debug.Log(coll.transform.parent);




		GameObject lev;
		if(!MenuManager.classicMode)
			lev = GameObject.Find("Level"+PlayerPrefs.GetInt("Level").ToString());
		else
			lev = GameObject.Find("Level1");

		if((lev.transform.FindChild("TChar")!=null) && PlayerPrefs.GetInt("Level") < 11)
		{
			charact = lev.transform.FindChild(currentDiename).gameObject;

			charact = CharacterObj;
		}
		else
		{
			charact = CharacterObj;
		}

		if(GameObject.Find("TCharRag(Clone)")==null)
		{

			if(charact.tag=="TcharBlue")
			{
				if(CharacterObj.animation.clip.name =="IdleState")
				{

					

					GameObject b = Instantiate(Resources.Load("TCharRagBState"),charact.transform.position,charact.transform.rotation)as GameObject;
					
					b.name ="TCharRag(Clone)";
					print("Char is Loadong is Here");
				}
				else
				{
					GameObject b = Instantiate(Resources.Load("TCharRagB"),charact.transform.position,charact.transform.rotation)as GameObject;
					
					b.name ="TCharRag(Clone)";
					print("Char is Loadong is Here");
				}
				
			}
			
			else if(charact.tag=="CharOrange")
			{
				if(CharacterObj.animation.clip.name =="IdleState")
				{
					GameObject b = Instantiate(Resources.Load("TCharRagState_Orange"),charact.transform.position,charact.transform.rotation)as GameObject;

					b.name ="TCharRag(Clone)";
					print("Char is Loadong is Here");
				}
				
			}

			else
			{
				if(CharacterObj.animation.clip.name =="Set")
				{
					
					GameObject c= Instantiate(Resources.Load("TCharRagSet"),charact.transform.position,charact.transform.rotation)as GameObject;
					
					c.name ="TCharRag(Clone)";
					print("Char is Loadong is Here");
				}

				else if(CharacterObj.animation.clip.name =="IdleState")
				{
					
					GameObject c = Instantiate(Resources.Load("TCharRagState"),charact.transform.position,charact.transform.rotation)as GameObject;
					c.name ="TCharRag(Clone)";
					print("Char is Loadong is Here");
					if(Application.loadedLevelName == "classicmode")
					{
						if(GameObject.Find("/TCharRag(Clone)/Camera1"))
						{
							GameObject ragCamera = GameObject.Find("/TCharRag(Clone)/Camera1");
							
							ragCamera.SetActive(false);
						}
					}
					
				}
				else
				{
					Instantiate(Resources.Load("TCharRag"),charact.transform.position,charact.transform.rotation);
					print("Char is Loadong is Here");
					if(Application.loadedLevelName == "classicmode")
					{
						GameObject App = GameObject.Find("apple_shooter");
						Material[] mats = App.renderer.materials;
						mats[2] = CharDress;
						App.renderer.materials = mats;
					}
				}
				
			
			}
			
			GameManager.obj.removeapple ();
		}

		GameObject.FindWithTag ("GameManager").SendMessage ("LevelFailByTime");
		Destroy(charact);
	

		if(GameObject.Find(gameObject.name)!=null)
		{
			Debug.Log(GameObject.Find("TCharRag(Clone)"));

			GameObject parent = null;
			Debug.Log(gameObject.name);
			switch(gameObject.name)
			{
				
			case "apple_shooter_4:joint2" :
				
				parent = GameObject.FindWithTag("ragMiddle");
				
				break;

			case "apple_shooter_4:joint3" :
				
				parent = GameObject.FindWithTag("ragMiddle");
				break;

			case "apple_shooter_4:joint4" :
				
				parent = GameObject.FindWithTag("ragHead");
				break;

			case "apple_shooter_4:joint7 1" :
				
				parent = GameObject.FindWithTag("ragLHand");
				
				break;

			case "apple_shooter_4:joint8 1" :
				
				parent = GameObject.FindWithTag("ragLElbow");
				
				break;

			case "apple_shooter_4:joint9 1" :
				
				parent = GameObject.FindWithTag("ragLElbow");
				break;

				
			case "apple_shooter_4:joint7" :
				
				parent = GameObject.FindWithTag("ragRHand");				
				break;
				
			case "apple_shooter_4:joint8" :
				parent = GameObject.FindWithTag("ragRElbow");
				
				break;

			case "apple_shooter_4:joint9" :
				
				parent = GameObject.FindWithTag("ragRElbow");
				break;

			case "apple_shooter_4:joint47" :
				
				parent = GameObject.FindWithTag("ragLHip");
				break;

			case "apple_shooter_4:joint48" :
				parent = GameObject.FindWithTag("ragLKnee");

				break;

			case "apple_shooter_4:joint49" :
				parent = GameObject.FindWithTag("ragLFoot");

				break;
				
			case "apple_shooter_4:joint57" :
				parent = GameObject.FindWithTag("ragRHip");
				break;

			case "apple_shooter_4:joint48 1" :
				parent = GameObject.FindWithTag("ragRKnee");
				break;

			case "apple_shooter_4:joint49 1" :
				
				parent = GameObject.FindWithTag("ragRFoot");
				break;

			default:
				parent = GameObject.FindWithTag("ragMiddle");
				break;
				
			}
		


			GameObject arrw = Instantiate(Resources.Load("arrMe"))as GameObject;
			ChangeCamPos();
			Debug.Log(arrw.tag);
			arrw.rigidbody.isKinematic = true;
			arrw.transform.position=(coll.transform.position);
			
			arrw.transform.rotation=coll.transform.rotation;
			arrw.transform.parent = parent.transform;
			
			
			GameObject blood = Instantiate(Resources.Load("BloodFlood"),coll.transform.position,coll.transform.rotation)as GameObject;
			bloodEffect.transform.parent = arrw.transform;
			blood.transform.parent = arrw.transform;
			
			AudioSource.PlayClipAtPoint(Resources.Load("LEVELFAIL") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
			GameObject.Find("GameManager").SendMessage("SecondSoundLevelFail");
			
			if(parent.rigidbody)
				parent.rigidbody.AddExplosionForce(500,parent.transform.position,100);
			
			Debug.Log("Collider Found ");
		}
		playShot=false;
		}

	void ChangeCamPos()
	{
		Camera MainCam = Camera.main;
		if(GameObject.Find("/TCharRag(Clone)/Camera1"))
		{
			GameObject ragCamera = GameObject.Find("/TCharRag(Clone)/Camera1");
			
			ragCamera.transform.position = MainCam.transform.position;
			ragCamera.transform.rotation = MainCam.transform.rotation;
		}
	}
	IEnumerator Reset()
	{
		PlayerPrefs.SetInt("currentLevel",1);
		yield return new WaitForSeconds(4.0f);
		playShot =true;
		
		GameObject.FindWithTag ("GameManager").SendMessage ("LevelFail");
		
		Debug.Log("Reset");

	}
	// Update is called once per frame
	void Update () {

	}
}
