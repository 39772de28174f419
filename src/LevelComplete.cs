/*
 * Runs the result screen after a level. Start awards a fixed score by saved level, adds it to the
 * running TotalScore and sizes every button to the screen. TweenPage then slides in either the win
 * or the completion layout, chosen by the stored "Win" string, and raises the unlocked-level
 * count. Update polls button clicks each frame, and OnGUI draws the score labels with the given
 * skin. Play advances the saved level and reloads the gameplay scene for the current mode, while
 * home returns to the menu.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {

		public GUITexture playGui;
		public GUITexture achGui;
		public GUITexture lidGui;
		public GUITexture moreGui;
		public GUITexture sharGui;
		public GUITexture homeGui2;
	
		public GUITexture boardGui;
	
		public GUITexture titlComGui;
		public GUITexture titlWinGui;
		public GUITexture runrun3d2Gui;
		public GUISkin gskin;
				
		bool hideGui = false;
		
		GUITexture currentClickBtn;
		
		/// <summary>
		/// Starting viewport positions. The ones applied in Start sit at x 1, the right edge, and
		/// TweenPage slides them in from there.
		/// </summary>
		Vector3 playGuiPos = new Vector3(1f,0.03f,3f);
		Vector3 achGuiPos = new Vector3(1f,0.83f,3f);
		Vector3 lidGuiPos = new Vector3(1f,0.83f,3f);
		Vector3 moreGuiPos = new Vector3(1f,0.03f,3f);
		Vector3 shareGUiPos = new Vector3(1f,0.03f,3f);
		Vector3 homeGuiPos = new Vector3(1f,0.83f,3f);
		Vector3 titlePos = new Vector3(1f,0.7f,2f);
		Vector3 boardGuiPos = new Vector3(0.485f,0.24f,1f);
		
		Color defaultColor = new Color(0.5f,0.5f,0.5f,0.5f);
		/// <summary>
		/// Tint given to a button when it is pressed.
		/// </summary>
		Color clickColor = new Color(0.15f,0.15f,0.15f,0.416f);
		
		 /// <summary>
		 /// Reference resolution that GuiTextureSizer scales against.
		 /// </summary>
		 float buildTexPageWidth = 1366; 
    	 float buildTexPageHeight = 768; 

/// <summary>
/// Scoring system
/// </summary>
void LoadScore()
	{
		// Levels 1 to 10 award 1000 to 6000. Any other value, including a missing key read as 0,
		// awards 1000.
		switch(PlayerPrefs.GetInt("Level"))
		{
		case 1:
			PlayerPrefs.SetInt("Score",1000);
			break;
		case 2:
			PlayerPrefs.SetInt("Score",2000);
			break;
		case 3:
			PlayerPrefs.SetInt("Score",2000);
			break;
		case 4:
			PlayerPrefs.SetInt("Score",3000);
			break;
		case 5:
			PlayerPrefs.SetInt("Score",3000);
			break;
		case 6:
			PlayerPrefs.SetInt("Score",4000);
			break;
		case 7:
			PlayerPrefs.SetInt("Score",4000);
			break;
		case 8:
			PlayerPrefs.SetInt("Score",4000);
			break;
		case 9:
			PlayerPrefs.SetInt("Score",5000);
			break;
		case 10:
			PlayerPrefs.SetInt("Score",6000);
			break;
		default:
			PlayerPrefs.SetInt("Score",1000);
			break;
		}
		}
	
	// Use this for initialization
	void Start () 
	{
		// The score has to be set before the TotalScore update at the end of Start reads it.
		LoadScore();
		ControlFontSize(gskin);
		GuiTextureSizer(titlComGui,376,100);
		GuiTextureSizer(titlWinGui,376,100);
		GuiTextureSizer(playGui,150,150);
		GuiTextureSizer(homeGui2,90,90);
		GuiTextureSizer(runrun3d2Gui,358.5f,144);
		GuiTextureSizer(achGui,90,90);
		GuiTextureSizer(lidGui,90,90);
		GuiTextureSizer(moreGui,90,90);
		GuiTextureSizer(sharGui,90,90);
		GuiTextureSizer(boardGui,661,471);
		achGui.transform.position = achGuiPos;
		lidGui.transform.position = lidGuiPos;
		moreGui.transform.position = moreGuiPos;
		sharGui.transform.position = shareGUiPos;
		boardGui.transform.position = boardGuiPos;
		titlComGui.transform.position = titlePos;
		titlWinGui.transform.position = titlePos;
				
		TweenPage();
		// Adds this level's score to the stored total on every load of this scene. For example,
		// total 5000 after level 4 becomes 8000.
		PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+PlayerPrefs.GetInt("Score"));
	}
	
	void TweenPage()
	{	
		// "Win" is written by GameManager from level 25 up; that layout slides in no play button.
		if(PlayerPrefs.GetString("Win") == "Win")
		{
		Debug.Log("Win Page");
			iTween.MoveTo(titlWinGui.gameObject,iTween.Hash("x",0.43f,"y",0.68,"time",0.2,"delay",0.1,"easetype","easeInBack"));
			iTween.MoveTo(homeGui2.gameObject,iTween.Hash("x",0.015f,"time",0.1,"delay",0.32,"easetype","spring"));
		}
		else {
			Debug.Log("LevelComplete");
			iTween.MoveTo(titlComGui.gameObject,iTween.Hash("x",0.43,"time",0.2,"delay",0.1,"easetype","easeInBack"));
			iTween.MoveTo(playGui.gameObject,iTween.Hash("x",0.65,"time",0.1,"delay",0.4,"easetype","spring"));
			iTween.MoveTo(homeGui2.gameObject,iTween.Hash("x",0.015,"time",0.1,"delay",0.32,"easetype","spring"));
		}
		iTween.MoveTo(runrun3d2Gui.gameObject,iTween.Hash("y",0.28,"time",0.1,"delay",0.4,"easetype","spring"));
		iTween.FadeTo(boardGui.gameObject,iTween.Hash("alpha",1,"time",0.1,"delay",0.2,"easetype","spring"));
		iTween.MoveTo(achGui.gameObject,iTween.Hash("x",0.83,"time",0.1,"delay",0.33,"easetype","spring"));
		iTween.MoveTo(lidGui.gameObject,iTween.Hash("x",0.92,"time",0.1,"delay",0.33,"easetype","spring"));
		iTween.MoveTo(moreGui.gameObject,iTween.Hash("x",0.83,"time",0.1,"delay",0.36,"easetype","spring"));
		iTween.MoveTo(sharGui.gameObject,iTween.Hash("x",0.92,"time",0.1,"delay",0.36,"easetype","spring"));
		Invoke("LevelComAd",0.8f);
		Invoke("acchivement",1f);
		UnLockLevel();
	}
	
	/// <summary>
	/// Raises the unlocked count by one only outside classic mode and only when the finished level
	/// is at or beyond it. For example, unlocked 3 and finishing level 3 gives 4, while replaying
	/// level 2 leaves it at 3.
	/// </summary>
	void UnLockLevel()
	{
		if(PlayerPrefs.GetInt("Level")>= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) && MenuManager.classicMode == false)
		{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+1);
		}
	}
/// <summary>
/// Level complete ad calling.
/// </summary>
void LevelComAd()
	{
		print(" add in Level complete");
	}
	
	void acchivement()
	{
	}
	
	
	
	// Update is called once per frame
	void Update () 
	{
		ButtonEvent();
	}
	void OnGUI()
	{
		if(hideGui == false)
		{
			GUI.skin = gskin;
			// Labels sit at fixed fractions of the screen, and their font size comes from
			// ControlFontSize.
			GUI.Label(new Rect(Screen.width * 0.54f,Screen.height * 0.34f,Screen.width * 0.3f,Screen.height * 0.16f),"SCORE");
			GUI.Label(new Rect(Screen.width * 0.53f,Screen.height * 0.42f,Screen.width * 0.3f,Screen.height * 0.16f),"TOTAL SCORE");
			GUI.Label(new Rect(Screen.width * 0.74f,Screen.height * 0.34f,Screen.width * 0.3f,Screen.height * 0.16f),": "+PlayerPrefs.GetInt("Score"));
			GUI.Label(new Rect(Screen.width * 0.73f,Screen.height * 0.42f,Screen.width * 0.3f,Screen.height * 0.16f),": "+PlayerPrefs.GetInt("TotalScore"));
		}
	}

	void ControlFontSize(GUISkin skin)
	{
			// Font scales with width; a 1600-pixel-wide screen gives 40.
			skin.label.fontSize = Screen.width/40;
	}
	private void ButtonEvent()
	{
	
		
		// Each button is tested on its own in the same frame.
		if(playGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			playGui.color = clickColor;
			currentClickBtn = playGui;
			
			int level = PlayerPrefs.GetInt("Level");
			// The level advances only below 10, so after level 10, play reloads level 10.
			if(level < 10)
			{
				PlayerPrefs.SetInt("Level",level+1);
			}
			if(MenuManager.classicMode)
			{
				Application.LoadLevel("classicmode");
			}
			else {
				Application.LoadLevel("NewGame");
			}
		}
		if(homeGui2.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			
			homeGui2.color = clickColor;
			currentClickBtn = homeGui2;
			Application.LoadLevel("menunew");
		}
		if(lidGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Debug.Log("At Leadboard");
		}
		if(achGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			AudioSource.PlayClipAtPoint(Resources.Load("Click") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			
			Debug.Log("At Ach");
		}
		if(moreGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Debug.Log("More Game");
		}
		
		
				if(sharGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Debug.Log("More Game");
		}
		
		if(runrun3d2Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
		}
		
		
	}
	
	 void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
    { 
    // Scales a design size at 1366x768. For example, 150x150 becomes 300x300 on a 2732x1536
    // screen.
    guitextureName.pixelInset=new Rect(0,0,Screen.width *(textureWidth/buildTexPageWidth),Screen.height *(textureHeight/buildTexPageHeight)); 
   }
	
}
