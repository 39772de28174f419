/*
 * Runs the level-complete screen: it scales its GUI textures to the screen, animates the panel,
 * shadow and stars with iTween, and banks the level's score into PlayerPrefs. Start sets "Score"
 * from the level table before adding it to "TotalScore", then unlocks the next level, and one
 * second later hands the page to gameConfigs. After that, Update routes each released mouse click
 * to whichever buttons contain it, leading to scene loads or share calls.
 */
using System;
using System.Linq;
using UnityEngine;

public class levelComplete2015 : MonoBehaviour {
	
	public GameObject levelCompleteGameObj;
	public GUITexture LevelCompBoard;
	public GUITexture levelComplMore;
	public GUITexture levelComplMenu;
	public GUITexture levelComplReset;
	public GUITexture levelComplPlay;
	public GUITexture shadow;
	private int starsAchieved = 3;
	public GUITexture star1;
	public GUITexture star2;
	public GUITexture star3;
	public GUITexture faceBookShare;
	public GUITexture facebookMess;
	public GUITexture whatsapp;
	public GUITexture twitter;
	public GUIText scoreTxt;
	public GUIText totalScoreTxt;
	
	private float GUIPageWidth = 1280f;
	private float GUIPageHeight = 800f;
	private float GUITextureHeight;	
	private float GUITextureWidth;	
	private string TextureSourePath;
	
	
	/// <summary>
	/// Time.timeScale is reset to 1 because both the Invoke delay and the iTween animations run on
	/// scaled time and would stall if a previous screen had paused the game.
	/// </summary>
	void Start () {
		Time.timeScale = 1;

		//Setting the GUITexture size based on Aspect ratio
		GuiTextureSizer(LevelCompBoard);
		GuiTextureSizer(levelComplMore);
		GuiTextureSizer(levelComplMenu);
		GuiTextureSizer(levelComplReset);
		GuiTextureSizer(levelComplPlay);
		GuiTextureSizer(shadow);
		
		GuiTextureSizer(faceBookShare);
		GuiTextureSizer(facebookMess);
		GuiTextureSizer(whatsapp);
		GuiTextureSizer(twitter);
		
		GuiTextureSizer(star1);
		GuiTextureSizer(star2);
		GuiTextureSizer(star3);

		// Integer division sets a font size that grows with screen width, for example 1280 / 45
		// gives 28.
		scoreTxt.fontSize = Screen.width/45;
		totalScoreTxt.fontSize = Screen.width/45;
		
		// Slides the panel to local y of about 100 over 0.7 seconds while the shadow fades to 45%
		// alpha half a second later.
		iTween.MoveTo(levelCompleteGameObj,iTween.Hash("y", 100.0076f, "time", 0.7, "delay",0 ,"easetype", "easeInQuad", "isLocal", true));
		iTween.FadeTo(shadow.gameObject,iTween.Hash("alpha", .45f, "time", .6f, "delay",.5f ,"easetype", iTween.EaseType.linear));
		
		if(starsAchieved == 1){
			iTween.ScaleTo(star1.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.05, "delay",.3 ,"easetype", iTween.EaseType.linear));
			iTween.FadeTo(star1.gameObject,iTween.Hash("alpha", .45f, "time", .06f, "delay",.3f ,"easetype", iTween.EaseType.linear));
		}else if(starsAchieved == 2){
			iTween.ScaleTo(star1.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.05, "delay",.3 ,"easetype", iTween.EaseType.linear));
			iTween.FadeTo(star1.gameObject,iTween.Hash("alpha", .45f, "time", .06f, "delay",.3f ,"easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(star2.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.05, "delay",.4 ,"easetype", iTween.EaseType.linear));
			iTween.FadeTo(star2.gameObject,iTween.Hash("alpha", .45f, "time", .06f, "delay",.4f ,"easetype", iTween.EaseType.linear));		
		}else {
			// The stars shrink and fade one after another at 1, 1.5 and 2 seconds.
			iTween.ScaleTo(star1.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2, "delay",1 ,"easetype", iTween.EaseType.linear));
			iTween.FadeTo(star1.gameObject,iTween.Hash("alpha", .45f, "time", .2f, "delay",1f ,"easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(star2.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2, "delay",1.5 ,"easetype", iTween.EaseType.linear));
			iTween.FadeTo(star2.gameObject,iTween.Hash("alpha", .45f, "time", .2f, "delay",1.5f ,"easetype", iTween.EaseType.linear));
			
			iTween.ScaleTo(star3.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2, "delay",2f ,"easetype", iTween.EaseType.linear));
			iTween.FadeTo(star3.gameObject,iTween.Hash("alpha", .45f, "time", .2f, "delay",2 ,"easetype", iTween.EaseType.linear));
		}

		// LoadScore must run first, because the next line adds the freshly written "Score" to the
		// total. For example, level 4 sets Score to 3000, which turns a total of 5000 into 8000.
		LoadScore();
		PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + PlayerPrefs.GetInt("Score"));
		scoreTxt.text = "" + PlayerPrefs.GetInt("Score");
		totalScoreTxt.text = "" + PlayerPrefs.GetInt("TotalScore");
		UnLockLevel();
		Invoke("callRunActionsLC", 1.0f);
	}
	void callRunActionsLC(){
		gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page); 
	}
	/// <summary>
	/// Raises the unlocked count by one only when the current level is at or above it. Finishing
	/// level 3 with 3 unlocked gives 4, while replaying level 2 with 4 unlocked leaves it
	/// unchanged.
	/// </summary>
	void UnLockLevel(){
		
		if(PlayerPrefs.GetInt("Level")>=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+1);
		}
	}
	
	/// <summary>
	/// Maps levels 1 to 10 to fixed rewards from 1000 to 6000. Any other level number, including
	/// the 0 PlayerPrefs returns for a missing key, falls back to 1000.
	/// </summary>
	void LoadScore(){
		switch(PlayerPrefs.GetInt("Level")){
		case 1:
			PlayerPrefs.SetInt("Score", 1000);
			break;
		case 2:
			PlayerPrefs.SetInt("Score", 2000);
			break;
		case 3:
			PlayerPrefs.SetInt("Score", 2000);
			break;
		case 4:
			PlayerPrefs.SetInt("Score", 3000);
			break;
		case 5:
			PlayerPrefs.SetInt("Score", 3000);
			break;
		case 6:
			PlayerPrefs.SetInt("Score", 4000);
			break;
		case 7:
			PlayerPrefs.SetInt("Score", 4000);
			break;
		case 8:
			PlayerPrefs.SetInt("Score", 4000);
			break;
		case 9:
			PlayerPrefs.SetInt("Score", 5000);
			break;
		case 10:
			PlayerPrefs.SetInt("Score", 6000);
			break;
		default:
			PlayerPrefs.SetInt("Score", 1000);
			break;
		}
	}
	
	void Update ()
	{
		if (Input.GetMouseButtonUp (0)) {
			MovementControl(Input.mousePosition);
		}
	}
	
	/// <summary>
	/// Each button is tested in its own if statement, so a click inside overlapping rectangles
	/// triggers every matching action. Screen rects and the mouse position both use pixels from the
	/// bottom-left corner.
	/// </summary>
	void MovementControl(Vector2 position)
	{
			if(levelComplMore.GetScreenRect().Contains(position)){
				gameConfigs.moreGames();
				print("this is levelComplMore button");
			}
			if(levelComplMenu.GetScreenRect().Contains(position)){
				print("this is levelComplMenu button");
				Application.LoadLevel("Menu_AS2015");
			}
			if(levelComplReset.GetScreenRect().Contains(position)){
				print("this is levelComplReset button");
				LoadLevel(PlayerPrefs.GetInt("Level"));
			}
			if(levelComplPlay.GetScreenRect().Contains(position)){
				print("this is levelComplPlay button");
				
				// Advances the level up to a cap of 10. At level 10 it stays 10, so the scene
				// reloads that same level.
				int curLevel=PlayerPrefs.GetInt("Level");
				if(curLevel<10)
				{
					PlayerPrefs.SetInt("Level",curLevel+1);
				}
				else{
					curLevel=10;
				}
				if(MenuManager.classicMode)
				{
					Application.LoadLevel("classicmode");
				}
				else{
					Application.LoadLevel("NewGame");
				}
			}
			
			if(faceBookShare.GetScreenRect().Contains(position)){
				print("this is facebook share in LC");
				gameConfigs.shareNew();

			}
			
			if(facebookMess.GetScreenRect().Contains(position)){
				print("this is facebook messenger in LC");
				gameConfigs.mee.shareFBMessenger("I am Playing this game http://games.example/apple2015/fm/");
			}
			
			if(whatsapp.GetScreenRect().Contains(position)){
				print("this is whatsapp share in LC");
				gameConfigs.mee.shareWhatsapp("I am Playing this game http://games.example/apple2015/wa/");
			}
			
			if(twitter.GetScreenRect().Contains(position)){
				print("this is twitter share in LC");
				gameConfigs.mee.shareTwitter("I am Playing this game http://games.example/apple2015/tw/");
			}
	}
	
	/// <summary>
	/// Scales each texture from its native size on a 1280x800 design page to the current screen.
	/// For example, a 256-pixel-wide texture on a 1920-wide screen becomes 1920 * (256 / 1280) =
	/// 384 pixels wide. The float field makes the division non-integer.
	/// </summary>
	private void GuiTextureSizer(GUITexture GUITextureName){  
		GUITextureName.pixelInset = new Rect(0f,0f,(Screen.width*(GUITextureName.texture.width/GUIPageWidth)),(Screen.height*(GUITextureName.texture.height/GUIPageHeight)));
	}
	
	// LoadLevel
	private void LoadLevel(int levelNo) {
		PlayerPrefs.SetInt("Level",levelNo);
		Application.LoadLevel(MenuManager.classicMode ? "classicmode" : "NewGame");
	}
}
