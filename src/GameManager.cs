/*
 * Sets up and runs one gameplay scene in either level mode or classic mode, chosen by the static
 * MenuManager.classicMode flag. Start picks a theme from the saved "Level" and resets the per-run
 * PlayerPrefs counters. It records the head apple's starting pose, then either activates one level
 * object with its target apple count or prepares the classic-mode distance widgets. Update polls
 * the mouse every frame to drive the pause button, the help popup and the classic "next" button.
 * Level completion and failure end in delayed Invoke chains that show a result object or load
 * another scene.
 */
using UnityEngine;


public class GameManager : MonoBehaviour {
	
	/// <summary>
	/// Apple spawned by CheckDistance in classic mode; it stays null until the first spawn, which
	/// is why removeapple tests it first.
	/// </summary>
	private GameObject apple;
	public GameObject headApple;
	 /// <summary>
	 /// Starting pose of headApple, captured in Start and used by LoadDuplApple to spawn a copy
	 /// where the original stood.
	 /// </summary>
	 private Vector3 intPos;
	 private Quaternion intRot;
	public int level=0;
	/// <summary>
	/// Level root objects indexed by level number minus one, so LoadLevel needs as many entries as
	/// the highest saved level it handles (25). Classic mode parents its apples under lv[0].
	/// </summary>
	public GameObject[] lv;
	public GUITexture pauseGui;
	
	
	private GUITexture NextLevel;
	private GUIText Distance;
	private GUIText DistanceAnim;
	/// <summary>
	/// Classic-mode distance. Each classic CheckLevelComplete adds 5, so it shows 15, then 20, and
	/// so on.
	/// </summary>
	private float disCount = 10f;
	private Vector3 nextLevelposi = new Vector3(0.5f,0.1f,1);
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start clears it so a failure from an
	/// earlier run does not keep blocking the pause button.
	/// </summary>
	public static bool CheckLevelFail = false;

	
	private Font newfont;
	
	public GUITexture helppop;

	public static GUITexture help;
	public static GameManager obj;
	
	public GameObject theme1;
	public GameObject theme2;

	public GameObject Sound_Button;
	public bool Is_GameStart = false;
	public GUITexture ArrowBar;
	public GameObject ArrowText;
	/// <summary>
	/// On-screen viewport position for the arrow text. Moving it to (1000,1000,1000) is how this
	/// class hides it.
	/// </summary>
	Vector3 ArrowTextPos = new Vector3(0.04f,0.94f,0.5f); 
	/// <summary>
	/// Number of apple hits needed to finish the current level; LoadLevel or ClassicMode sets it.
	/// </summary>
	private int appleToShoot = 0;


	public GameObject levelFail;
	public static bool levelFailed = false;
	
	public GameObject pauseObj; 

	/// <summary>
	/// Reference resolution that GuiTextureSizer scales sizes against.
	/// </summary>
	float buildTexPageWidth = 1280; 
    float buildTexPageHeight = 800; 


	void Awake()
	{
		// Set in Awake so the instance and popup are already published when any Start runs.
		obj = this;
		help=helppop;

	}
	
	// Use this for initialization
	void Start () 
	{
		// Levels below 6 use theme1 and 6 or above use theme2. A missing key reads as 0 and gets
		// theme1.
		if (PlayerPrefs.GetInt("Level") < 6)
		{
			theme1.SetActive(true);
			theme2.SetActive(false);
		}
		else
		{
				theme2.SetActive(true);
				theme1.SetActive(false);
			}

		helppop.transform.position = new Vector3(0.12f,0.2f,1.1f);
		
	
		// Popup is sized to 80% of the screen in pixels from its transform's anchor.
		helppop.pixelInset=new Rect(0,0,Screen.width * 0.8f,Screen.height * 0.8f);
		helppop.gameObject.SetActive(false);
		

		pauseGui=GameObject.Find("PauseButton").guiTexture;
		pauseGui.pixelInset=new Rect(0,0, Screen.width * 0.05f, Screen.width* 0.05f);
		
		// The first story level opens with the help popup, the in-game controls hidden and the
		// game paused. ButtonEvent closes the popup on the next click.
		if(MenuManager.classicMode == false && PlayerPrefs.GetInt("Level")==1)
		{
			Is_GameStart = false;
			InGameGUI();
			helppop.gameObject .SetActive(true);
			GameController.gamePaused =true;
		}
		else {
			helppop.gameObject.transform.position = new Vector3(1000,1000,1000);
		}
		if(MenuManager.classicMode == false && PlayerPrefs.GetInt("Level")!=1)
		{
			Is_GameStart = true;
			InGameGUI();
		}
		
		CheckLevelFail = false;
		levelFailed = false;
		
		// Per-run counters start at zero; CheckLevelComplete compares AppleShooted against
		// appleToShoot.
		PlayerPrefs.SetInt("Score",0);
		
		
		PlayerPrefs.SetInt("AppleShooted",0);	
		PlayerPrefs.SetInt("AppleHit",0);
		
		

		
	
		intRot=headApple.transform.rotation;
		intPos=headApple.transform.position;
	
		if(MenuManager.classicMode == false)
		{
			// Every level object is switched off first so that only the one LoadLevel picks stays
			// active.
			DisableLevels();
			LoadLevel();
			InGameGUI();
			print("Levels Calling");	
		}
		else 
		{
			ClassicMode();
			
			// Classic mode places the pause button here because InGameGUI does not run on this
			// path.
			pauseGui.transform.position = new Vector3(0.94f,0.9f,0);

			print("Calling Classic Mode Function");
		}
		gameConfigs.mee.runActions (gameConfigs.INGAME_page);
	}

/// <summary>
/// To Load in game GUI elements
/// </summary>
	private void InGameGUI()
	{
		// Before the game starts, the pause button and arrow bar are hidden and the arrow text is
		// moved off-screen. Once it starts, the button is reactivated before GameObject.Find,
		// because Find only returns active objects. It is then sized as a square of 5% of screen
		// width and placed top right.
		if (Is_GameStart == false) {
			pauseGui.gameObject.SetActive(false);
			ArrowBar.enabled = false;
			ArrowText.transform.position = new Vector3(1000,1000,1000);
		}
		else {
			pauseGui.gameObject.SetActive(true);
			pauseGui=GameObject.Find("PauseButton").guiTexture;
			pauseGui.pixelInset=new Rect(0,0, Screen.width * 0.05f, Screen.width* 0.05f);
			pauseGui.transform.position = new Vector3(0.94f,0.9f,0);
			ArrowBar.enabled = true;
			ArrowText.transform.position = ArrowTextPos;
			print("Game Started");
		}
	}
	
	public void arrowAnim()
	{
	}
	
	private void DisableLevels()
	{
		for(int i=0;i<lv.Length;i++)
		{
			lv[i].SetActive(false);
		}
	}
	
	
/// <summary>
/// For Classic Mode
/// </summary>
	private void ClassicMode()
	{
		appleToShoot=1;
		
		GameController.totalArrows = 10000;
		NextLevel=GameObject.Find("Nextlevel").guiTexture;
		GuiTextureSizer(NextLevel,208,68);

		Distance = GameObject.Find("Distance").guiText;
		Distance.fontSize =(int) Mathf.Ceil(Screen.width * 0.025f);
		DistanceAnim  = GameObject.Find("DistanceAnim").guiText;
		DistanceAnim.fontSize =(int) Mathf.Ceil(Screen.width * 0.035f);
		DistanceAnim.transform.position = new Vector3(1.5f,0.67f,1);
	}
	
	
	private void LoadLevel()
	{
		// Activates lv[level-1] and sets the hit target. For example, level 6 enables lv[5] and
		// needs 4 hits. A level outside 1–25 activates nothing and leaves appleToShoot unchanged.
		switch(PlayerPrefs.GetInt("Level"))
		{
			case 1:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 1;
				break;
			case 2:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 1;
				break;
			case 3:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 2;
				break;
			case 4:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 3;
				break;
			case 5:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 3;
				break;
			case 6:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 4;
				break;
			case 7:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 3;
				break;
			case 8:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 4;
				break;
			case 9:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 2;
				break;
			case 10:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 3;
				break;
			case 11:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 2;
				break;
			case 12:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 1;
				break;
			case 13:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 2;
				break;
			case 14:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 1;
				break;
			case 15:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 1;
				break;
			case 16:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 3;
				break;
			case 17:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 2;
				break;
			case 18:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 3;
				break;
			case 19:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 2;
				break;
			case 20:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 6;
				break;
			case 21:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 6;
				break;
			case 22:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 3;
				break;
			case 23:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 3;
				break;
			case 24:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 3;
				break;
			case 25:
				lv[PlayerPrefs.GetInt("Level")-1].SetActive(true);
				appleToShoot = 4;
				break;
		}
	}
	
	private void LoadApple()
	{
		headApple.SetActive(true);
	}
	/// <summary>
	/// Hides the original apple and spawns the "headAppleD" resource at the pose saved in Start.
	/// </summary>
	void LoadDuplApple()
	{
		headApple.SetActive(false);
		Instantiate(Resources.Load("headAppleD"),intPos,intRot);		
	}
	void LevelFailByTime()
	{
			print("Levelfail...tom");
		Invoke("LevelFail",2.5f);
	}
	
	
	/// <summary>
	/// The body is made non-kinematic before the apple is hidden.
	/// </summary>
	public void removeapple()
	{
		if (apple)
		{
			apple.GetComponent<Rigidbody>().isKinematic = false;
			apple.SetActive(false);
		}
	}
	
	/// <summary>
	/// Hides the HUD of the current mode and shows the fail object. It sets both static fail flags,
	/// which block the pause button in ButtonEvent. It then chains LevelFailAd after 0.8 s, which
	/// calls callRunActionsLF 1 s later, 1.8 s after the failure in total.
	/// </summary>
	private void LevelFail()
	{
		print("apple.." + apple);
		
		if(MenuManager.classicMode)
		{
		// Distance and DistanceAnim are assigned only in ClassicMode, so they are touched only in
		// that mode.
		Distance.transform.position = new Vector3(1000,1000,1000);
		DistanceAnim.transform.position = new Vector3(1000,1000,1000);
		}
		if(!MenuManager.classicMode)
		{
			ArrowText.transform.position = new Vector3(1000,1000,1000);
		}
		
		levelFail.SetActive(true);
		CheckLevelFail = true;
		levelFailed = true;

		Invoke("LevelFailAd",0.8f);
	}
	/// <summary>
	/// Level fail ad calling.
	/// </summary>
	void LevelFailAd()
	{
		print(" add in Level Fail");
		Invoke("callRunActionsLF",1f);
	}
	void callRunActionsLF()
	{
		gameConfigs.mee.runActions (gameConfigs.LEVELFAIL_page);
	}
	void SecondSoundLF()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("LEVELFAIL2") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);

	}
	/// <summary>
	/// Plays the LEVELFAIL2 clip at the main camera after 0.35 s.
	/// </summary>
	void SecondSoundLevelFail()
	{
		Invoke("SecondSoundLF",0.35f);
	}
	
	/// <summary>
	/// In level mode, once AppleShooted reaches appleToShoot, "Win" is stored as "Comp", or as
	/// "Win" from level 25 up, for LevelComplete.TweenPage to read. LevelComplet then runs 2.5 s
	/// later. In classic mode, the next-level button slides in to x 0.5, the distance grows by 5
	/// and its label slides in.
	/// </summary>
	private void CheckLevelComplete()
	{
		if(MenuManager.classicMode == false)
		{
			int ApplesShooted = PlayerPrefs.GetInt("AppleShooted");
			Debug.Log("AppleShooted"+PlayerPrefs.GetInt("AppleShooted"));
			if(ApplesShooted >= appleToShoot)
			{
				PlayerPrefs.SetString("Win","Comp");
				if(PlayerPrefs.GetInt("Level")>= 25)
				{
					PlayerPrefs.SetString("Win","Win");
				}
				Invoke("LevelComplet",2.5f);
			}
		}
		else if(MenuManager.classicMode)
		{
		iTween.MoveTo(NextLevel.gameObject,iTween.Hash("x",nextLevelposi.x,"time",1));
		disCount = disCount + 5;
		
		DistanceAnim.text = "Next Distance:"+disCount+"F";
		iTween.MoveTo(DistanceAnim.gameObject,iTween.Hash("x",0.5,"time",1));  
		}

	}
	
	/// <summary>
	/// Slides the button and label back out and steps the Player 10 units back along local x. It
	/// spawns a fresh apple under lv[0] at a fixed local position and resets the camera. After 1 s,
	/// anim returns DistanceAnim to x 1.5 so the next slide-in starts off-screen right.
	/// </summary>
	private void CheckDistance()
	{
		iTween.MoveTo(NextLevel.gameObject,iTween.Hash("x",2,"time",1));
		iTween.MoveTo(DistanceAnim.gameObject,iTween.Hash("x",-1,"time",0.5f));
		 
		GameObject.Find("Player").transform.localPosition = new Vector3(GameObject.Find("Player").transform.localPosition.x-10,GameObject.Find("Player").transform.localPosition.y,GameObject.Find("Player").transform.localPosition.z);
	
		apple = Instantiate(Resources.Load("headApple")) as GameObject;
		apple.transform.parent = lv[0].transform;
		apple.transform.localPosition = new Vector3(-0.9211112f,6.453796f,-12.37548f);
		Distance.text = "Distance:"+disCount+"F";
		checkcamposi();
		Invoke ("anim",1);
	}

	void anim ()
	{
		DistanceAnim.transform.position = new Vector3(1.5f,0.67f,1);
	}

	void checkcamposi()
	{
		GameController.obj.resetCamera();
		print("GOT >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
	}

	/// <summary>
	/// Saved levels below 10 go to the level-complete scene; 10 and above go to the win scene.
	/// </summary>
	void LevelComplet()
	{
		if(PlayerPrefs.GetInt("Level") < 10)
		{
		Application.LoadLevel("levelComplete2015");
		}
		else {
		Application.LoadLevel("gameWin2015");
		}
	}
	
	void Update()
	{
		ButtonEvent();
	}
	/// <summary>
	/// Runs only when not already paused. timeScale 0 stops time-scaled motion, and GameController
	/// receives "showPauseScreen".
	/// </summary>
	void ShowPausePopUp()
	{
		if(GameController.gamePaused == false)
		{
			pauseObj.SetActive(true);
			Time.timeScale = 0;
			GameController.obj.SendMessage("showPauseScreen");
		}
	}
	private void ButtonEvent()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// The pause click counts only with no level failure, the pause button visible and the
			// help popup closed; it also mutes all audio through AudioListener.volume.
			if(pauseGui.GetScreenRect().Contains(Input.mousePosition)&& CheckLevelFail == false && pauseGui.gameObject.activeInHierarchy == true && helppop.gameObject.activeInHierarchy == false)
			{
				Sound_Button.audio.Play();
				ShowPausePopUp();
				AudioListener.volume= 0;
				
				print("Pause Button Pressed");
			}
		}
		// Any click anywhere while the help popup is open closes it, starts the game and restores
		// time scale.
		if(Input.GetMouseButtonDown(0) && helppop.gameObject.activeInHierarchy == true)
		{
			helppop.gameObject.SetActive(false);
			Is_GameStart = true;
			InGameGUI();
			Time.timeScale = 1; ///added for sound_bug
		}
		if(helppop.GetScreenRect().Contains(Input.mousePosition)&& CheckLevelFail == false && Input.GetMouseButtonDown(0) && helppop.gameObject.activeInHierarchy == true)
		{
			Debug.Log("Hitting");
			helppop.gameObject.SetActive(false);
			Is_GameStart = true;
			InGameGUI();
			Time.timeScale = 1;  ///added for sound_bug
		}
		if(MenuManager.classicMode)
		{
		// NextLevel is assigned only in ClassicMode.
		if(NextLevel)
		{
			if(NextLevel.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0))
			{
				CheckDistance();
			}
		}
		}
	}
	void ShowCamera()
	{
	}
	/// <summary>
	/// Scales a design size at 1280x800 to the current screen. For example, 208x68 on 1920x1080
	/// gives 312 by 91.8 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
    { 
    guitextureName.pixelInset=new Rect(0,0,Screen.width *(textureWidth/buildTexPageWidth),Screen.height *(textureHeight/buildTexPageHeight)); 
   }

}
