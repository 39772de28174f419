/*
 * Drives a Unity main menu: on Start it sizes most of its GUITextures against a 1330x800 reference
 * page, queues a timed intro (buttons slide in, the camera moves, a 3D board drops), paints the
 * level buttons locked or unlocked from the saved LevelsUnlocked count, and sets up Google Play
 * billing for a single no-ads product. A mouse press gives the touched button a punch-scale, and
 * the release runs its action; every button's screen rectangle is tested on its own. Opening a
 * panel slides it in, moves the hero and camera to their second positions and hides the main
 * buttons, and the panel's menu button reverses all of that. Levels start by saving the level
 * number in PlayerPrefs and switching scene, and the purchase state is kept in the NoAdsDone
 * PlayerPrefs string.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class menuPage2015 : MonoBehaviour
{
		/// <summary>
		/// Scene objects set in the inspector. The cam and hero positions are empty markers whose
		/// world positions are the targets of the camera and hero moves. The settings, select-level
		/// and store objects are the panels that slide in and out on their local y.
		/// </summary>
		public GameObject mainCam, heroMenu, camFirstPos, camSecondPos, heroFirstPos, heroSecondPos, settingsGameObj, selectLevelGameObj, StoreGameObject;
		public static bool ClassicMode = false;
		/// <summary>
		/// Buttons and panel pieces hit-tested in MovementControl and MovementControl2. All except
		/// loadingTexture are resized by GuiTextureSizer in Start, so their textures must be
		/// assigned before Start runs.
		/// </summary>
		public GUITexture playButton, settingsBtn, moreGamesBtn, StoreBtn, acchiveBtn, leaderBoardBtn, settingsBoard, settingsMenu, settingsSound, settingsMore, PromoCode, selectLevelBoard, selectLevelMenu, storeBoard, storeMenu, storeMore, storeAdsBuy, storeLevelsBuy, shadow;

		/// <summary>
		/// Index i is the button for level i+1. Start, the click loops and showLevelButtons all
		/// read indices 0 to 9, so this array needs at least ten entries.
		/// </summary>
		public GUITexture[] Select_Levels;
		/// <summary>
		/// Parallel texture arrays, read by CheckLevelLocks at the same index as Select_Levels (1
		/// to 9).
		/// </summary>
		public Texture[] UnLock_Levels, Lock_Levels;
		public GUITexture loadingTexture;
		public GameObject Board_3D;
		public GUITexture Btn_Classic;

		/// <summary>
		/// Reference page size in pixels. A texture drawn at its native size on this page keeps the
		/// same fraction of the real screen.
		/// </summary>
		private float GUIPageWidth = 1330f;
		private float GUIPageHeight = 800f;
		private float GUITextureHeight, GUITextureWidth;
		private string TextureSourePath;
		private bool mgamesclicked;
		private bool onTimeclick;


		/// <summary>
		/// Intro timeline in seconds from Start: visibleMenuBtns at 0.8, which then runs
		/// showMenuBtns at 5.6 and moveCamToOne at 5.8. BoardDown runs at 7, and RecalAnim punches
		/// its buttons at 3, 7, 11 and so on.
		/// </summary>
		void Start ()
		{

				// Sets the time scale back to 1, since Invoke delays and WaitForSeconds are
				// measured in scaled time.
				Time.timeScale = 1f;
				Invoke ("visibleMenuBtns", 0.8f);
				print ("++++++++++++");

				GuiTextureSizer (playButton);
				GuiTextureSizer (settingsBtn);
				GuiTextureSizer (moreGamesBtn);
				GuiTextureSizer (StoreBtn);
				GuiTextureSizer (acchiveBtn);
				GuiTextureSizer (leaderBoardBtn);
				GuiTextureSizer (settingsBoard);
				GuiTextureSizer (settingsMenu);
				GuiTextureSizer (settingsSound);
				GuiTextureSizer (settingsMore);
				GuiTextureSizer (PromoCode);
				GuiTextureSizer (selectLevelBoard);
				GuiTextureSizer (selectLevelMenu);
				GuiTextureSizer (storeBoard);
				GuiTextureSizer (storeMenu);
				GuiTextureSizer (storeMore);
				GuiTextureSizer (storeAdsBuy);
				GuiTextureSizer (storeLevelsBuy);
				GuiTextureSizer (shadow);
				GuiTextureSizer (Btn_Classic);
				// Loop bound of 10 matches the level count used throughout, not
				// Select_Levels.Length.
				for (int i = 0; i < 10; i++) {
						GuiTextureSizer (Select_Levels [i]);
				}
				// The loading overlay covers the whole screen instead of using the reference-page
				// scaling.
				loadingTexture.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
				// A zero-time fade makes the shadow transparent at once. hideMenuBtns later raises
				// it to dim the scene behind an open panel.
				iTween.FadeTo (shadow.gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
				Invoke ("BoardDown", 7f);
				// Level textures must be set before the select panel can be shown. The settings
				// back button calls this again to refresh them.
				CheckLevelLocks ();
				storePage ();
				StartCoroutine ("RecalAnim");
				gameConfigs.mee.runActions (gameConfigs.MENU_page);
		}

		/// <summary>
		/// Index 0 is never changed, so level 1 keeps its inspector texture and always looks open.
		/// Index i shows unlocked when i &lt; LevelsUnlocked. Example: a saved value of 3 unlocks
		/// indices 1 and 2 (levels 2 and 3) and locks 3 to 9. A missing key reads as 0, so indices
		/// 1 to 9 show locked. This matches the click rule LevelsUnlocked &gt;= i+1.
		/// </summary>
		void CheckLevelLocks ()
		{
				int levelsUnlocked = PlayerPrefs.GetInt (gameEnum.LevelsUnlocked);
				print ("J :" + levelsUnlocked);
				for (int i=1; i<10; i++) {
						if (i < levelsUnlocked) {
								Select_Levels[i].texture = UnLock_Levels[i];
						} else {
								Select_Levels[i].texture = Lock_Levels[i];
						}
				}
		}

		/// <summary>
		/// The board's renderer is enabled just before it moves, so it only appears when the drop
		/// starts. The elastic ease makes it bounce at y 85.84686 over 0.8 s.
		/// </summary>
		void BoardDown ()
		{
				Board_3D.renderer.enabled = true;
				iTween.MoveTo (Board_3D, iTween.Hash ("y", 85.84686, "time", 0.8, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		}
	
		/// <summary>
		/// Only schedules the next intro steps. The camera move starts 0.2 s after the buttons
		/// begin to slide in.
		/// </summary>
		void visibleMenuBtns ()
		{
				print ("99999999999999");
				Invoke ("showMenuBtns", 4.8f);
				Invoke ("moveCamToOne", 5f);
		}

		/// <summary>
		/// Buttons arrive in turn: right column at 0.2, 0.4 and 0.6 s, left column at 0.8 and 1.0
		/// s, and the classic button and play button at 1 and 1.2 s. The shadow fades out quickly
		/// so the menu is no longer dimmed.
		/// </summary>
		void showMenuBtns ()
		{
				iTween.MoveTo (settingsBtn.gameObject, iTween.Hash ("x", 0.8944819, "time", 0.3, "delay", 0.2f, "easetype", "easeOutQuad"));
				iTween.MoveTo (moreGamesBtn.gameObject, iTween.Hash ("x", 0.8944819, "time", 0.3, "delay", 0.4f, "easetype", "easeOutQuad"));
				iTween.MoveTo (StoreBtn.gameObject, iTween.Hash ("x", 0.8944819, "time", 0.3, "delay", 0.6f, "easetype", "easeOutQuad"));
		
				iTween.MoveTo (acchiveBtn.gameObject, iTween.Hash ("x", 0.01472661, "time", 0.3, "delay", 0.8f, "easetype", "easeOutQuad"));
				iTween.MoveTo (leaderBoardBtn.gameObject, iTween.Hash ("x", 0.01472661, "time", 0.3, "delay", 1f, "easetype", "easeOutQuad"));

				iTween.MoveTo (Btn_Classic.gameObject, iTween.Hash ("y", -311.0102, "time", 0.5, "delay", 1, "easetype", iTween.EaseType.easeInOutSine, "isLocal", true));

				iTween.ScaleTo (playButton.gameObject, iTween.Hash ("x", 0.035, "y", 0.06, "time", 1, "delay", 1.2, "easetype", iTween.EaseType.easeOutElastic, "isLocal", true));
				iTween.FadeTo (playButton.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 1.2, "easetype", iTween.EaseType.easeOutElastic, "isLocal", true));
		
				iTween.FadeTo (shadow.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0f, "easetype", iTween.EaseType.linear));

		}

		/// <summary>
		/// Reverse of showMenuBtns, with every move starting at once with no delays. The play
		/// button's scale goes to -0.1 and its alpha to 0. The shadow rises to 0.45 over 0.6 s to
		/// dim what lies behind the open panel.
		/// </summary>
		void hideMenuBtns ()
		{
				iTween.MoveTo (settingsBtn.gameObject, iTween.Hash ("x", 307.3019, "time", 0.2, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
				iTween.MoveTo (moreGamesBtn.gameObject, iTween.Hash ("x", 307.3019, "time", 0.2, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
				iTween.MoveTo (StoreBtn.gameObject, iTween.Hash ("x", 307.3019, "time", 0.2, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
		
				iTween.MoveTo (acchiveBtn.gameObject, iTween.Hash ("x", 306.1091, "time", 0.2, "delay", 0f, "easetype", "easeInQuad", "isLocal", true));
				iTween.MoveTo (leaderBoardBtn.gameObject, iTween.Hash ("x", 306.1091, "time", 0.2, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));

				iTween.MoveTo (Btn_Classic.gameObject, iTween.Hash ("y", -311.17, "time", 0.5, "delay", 0.0f, "easetype", iTween.EaseType.easeInOutSine, "isLocal", true));

				iTween.ScaleTo (playButton.gameObject, iTween.Hash ("x", -0.1, "y", -0.1, "time", 0.2, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
				iTween.FadeTo (playButton.gameObject, iTween.Hash ("alpha", 0, "time", 0.15, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
		
				iTween.FadeTo (shadow.gameObject, iTween.Hash ("alpha", 0.45, "time", 0.6f, "delay", 0.0f, "easetype", iTween.EaseType.linear));

		}

		/// <summary>
		/// Returns the camera to the menu view over 2 s. Its rotation settles on y 96 slightly
		/// earlier, at 1.8 s.
		/// </summary>
		void moveCamToOne ()
		{
				iTween.MoveTo (mainCam, iTween.Hash ("x", camFirstPos.transform.position.x, "y", camFirstPos.transform.position.y, "z", camFirstPos.transform.position.z, "time", 2f, "delay", 0.01f, "easetype", "linear"));
				iTween.RotateTo (mainCam, iTween.Hash ("x", 0, "y", 96, "z", 0, "time", 1.8f, "delay", 0.01f, "easetype", "linear"));

		}

		/// <summary>
		/// Same rotation as moveCamToOne. The position tween uses iTween's punch ease, so the
		/// camera does not glide to camSecondPos the way moveCamToOne reaches camFirstPos.
		/// </summary>
		void moveCamToTwo ()
		{
				iTween.MoveTo (mainCam, iTween.Hash ("x", camSecondPos.transform.position.x, "y", camSecondPos.transform.position.y, "z", camSecondPos.transform.position.z, "time", 2f, "delay", 0.01f, "easetype", iTween.EaseType.punch));
				
				iTween.RotateTo (mainCam, iTween.Hash ("x", 0, "y", 96, "z", 0, "time", 1.5f, "delay", 0.01f, "easetype", "linear"));


		}


		/// <summary>
		/// Width = Screen.width * texture.width / 1330 and height = Screen.height * texture.height
		/// / 800, done in float. Example: a 266x160 texture on a 1920x1080 screen gives 0.2 of each
		/// side, 384x216 pixels. Width and height scale separately, so the aspect ratio changes
		/// when the screen is not 1330:800. The inset origin is reset to 0,0.
		/// </summary>
		void GuiTextureSizer (GUITexture guitextureName)
		{
				guitextureName.pixelInset = new Rect (0, 0, Screen.width * (guitextureName.texture.width / GUIPageWidth), Screen.height * (guitextureName.texture.height / GUIPageHeight));
		}

		/// <summary>
		/// Delay (i+10)/50 staggers the buttons by 20 ms: index 0 starts at 0.2 s and index 9 at
		/// 0.38 s. The target x/y scale is -0.025/-0.035.
		/// </summary>
		void showLevelButtons ()
		{
				for (int i = 0; i < 10; i++) {
						iTween.ScaleTo (Select_Levels [i].gameObject, iTween.Hash ("x", -0.025f, "y", -0.035f, "time", 0.2, "delay", (i+10)/50f, "easetype", iTween.EaseType.linear, "isLocal", true));
						iTween.FadeTo (Select_Levels [i].gameObject, iTween.Hash ("alpha", 0.5, "time", 0.15, "delay", (i+10)/50f, "easetype", iTween.EaseType.linear, "isLocal", true));
				}
		}
		
		/// <summary>
		/// GetMouseButtonDown and GetMouseButtonUp are each true for a single frame. So a tap gives
		/// one press-feedback call and one action call, and a release made off a button does
		/// nothing there.
		/// </summary>
		void Update ()
		{
				if (Input.GetMouseButtonDown (0)) {
						MovementControl2 (Input.mousePosition);
				}
		
				if (Input.GetMouseButtonUp (0)) {
						MovementControl (Input.mousePosition);
				}
		}

		/// <summary>
		/// Only visual feedback: nothing changes state here, and actions wait for the release.
		/// Locked level buttons get no punch, using the same LevelsUnlocked &gt;= i+1 rule as the
		/// load loop. The loop reads PlayerPrefs again for each index, so a value changed elsewhere
		/// takes effect at once.
		/// </summary>
		void MovementControl2 (Vector2 position)
		{

				if (playButton.GetScreenRect ().Contains (position)) {
						iTween.PunchScale (playButton.gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
				}
				
				if (Btn_Classic.GetScreenRect ().Contains (position)) {
						iTween.PunchScale (Btn_Classic.gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
				}
				
				if (settingsBtn.GetScreenRect ().Contains (position)) {
						iTween.PunchScale (settingsBtn.gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
				}
				
				if (moreGamesBtn.GetScreenRect ().Contains (position)) {
						iTween.PunchScale (moreGamesBtn.gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
				}
				
				if (StoreBtn.GetScreenRect ().Contains (position)) {
						iTween.PunchScale (StoreBtn.gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
				}
				
				for (int i = 0; i<=9; i++) {
						if (Select_Levels [i].GetScreenRect ().Contains (position)) {
								if (i == 0)
										iTween.PunchScale (Select_Levels [0].gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
								if (i == 1 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 2)
										iTween.PunchScale (Select_Levels [1].gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
								if (i == 2 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 3)
										iTween.PunchScale (Select_Levels [2].gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
								if (i == 3 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 4)
										iTween.PunchScale (Select_Levels [3].gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
								if (i == 4 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 5)
										iTween.PunchScale (Select_Levels [4].gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
								if (i == 5 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 6)
										iTween.PunchScale (Select_Levels [5].gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
								if (i == 6 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 7)
										iTween.PunchScale (Select_Levels [6].gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
								if (i == 7 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 8)
										iTween.PunchScale (Select_Levels [7].gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
								if (i == 8 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 9)
										iTween.PunchScale (Select_Levels [8].gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
								if (i == 9 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 10)
										iTween.PunchScale (Select_Levels [9].gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
						}
				}
		}

		/// <summary>
		/// Every check is a separate if, not else-if, so one release runs the action of each
		/// rectangle that holds the point, including hidden panel buttons that still sit under the
		/// pointer. The play button is rescaled here and again at the end to undo the press punch
		/// from MovementControl2.
		/// </summary>
		void MovementControl (Vector2 position)
		{
				iTween.ScaleTo (playButton.gameObject, iTween.Hash ("x", 0.035, "y", 0.06, "time", 1, "delay", 0.11, "easetype", iTween.EaseType.easeOutElastic, "isLocal", true));

				if (playButton.GetScreenRect ().Contains (position)) {
						print ("this is play button");
						// Opening the level panel: it slides to local y -0.07, the hero and camera
						// go to their second positions, and the level buttons appear 0.5 s later,
						// once the panel has nearly arrived.
						iTween.MoveTo (selectLevelGameObj, iTween.Hash ("y", -0.07, "time", 0.5, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
						iTween.MoveTo (heroMenu, iTween.Hash ("x", heroSecondPos.transform.position.x, "y", heroSecondPos.transform.position.y, "z", heroSecondPos.transform.position.z, "time", 1f, "delay", 0.01f, "easetype", "linear"));
						moveCamToTwo ();
						hideMenuBtns ();
						Invoke ("showLevelButtons", 0.5f);
						iTween.ScaleTo (playButton.gameObject, iTween.Hash ("x", 0.035, "y", 0.06, "time", 1, "delay", 0.11, "easetype", iTween.EaseType.easeOutElastic, "isLocal", true));
				}

				if (Btn_Classic.GetScreenRect ().Contains (position)) {
						// The overlay is shown before the blocking scene load so it stays on
						// screen while the load runs.
						loadingTexture.gameObject.SetActive (true);
						MenuManager.classicMode = true;
						Application.LoadLevel ("classicmode");
				}
				if (settingsBtn.GetScreenRect ().Contains (position)) {
						// Local y 0.003814697 is the open position shared by the settings and
						// store panels, and 1.434021 is their closed position.
						iTween.MoveTo (settingsGameObj, iTween.Hash ("y", 0.003814697, "time", 0.5, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
						print ("this is settingsBtn button");
						iTween.MoveTo (heroMenu, iTween.Hash ("x", heroSecondPos.transform.position.x, "y", heroSecondPos.transform.position.y, "z", heroSecondPos.transform.position.z, "time", 1f, "delay", 0.01f, "easetype", "linear"));
						moveCamToTwo ();
						hideMenuBtns ();
				}
				if (moreGamesBtn.GetScreenRect ().Contains (position)) {
						gameConfigs.moreGames ();
						print ("this is moreGamesBtn button");
				}
				// The store panel's button shares the more-games action with the main menu and
				// settings buttons.
				if (storeMore.GetScreenRect ().Contains (position)) {
						gameConfigs.moreGames ();
						print ("this is moreGamesBtn button");
				}
				if (StoreBtn.GetScreenRect ().Contains (position)) {
						print ("this is StoreBtn button");
						iTween.MoveTo (StoreGameObject, iTween.Hash ("y", 0.003814697, "time", 0.5, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
						print ("this is settingsBtn button");
						iTween.MoveTo (heroMenu, iTween.Hash ("x", heroSecondPos.transform.position.x, "y", heroSecondPos.transform.position.y, "z", heroSecondPos.transform.position.z, "time", 1f, "delay", 0.01f, "easetype", "linear"));
						moveCamToTwo ();
						hideMenuBtns ();
				}
				if (acchiveBtn.GetScreenRect ().Contains (position)) {
						print ("this is acchiveBtn button");

				}
				if (leaderBoardBtn.GetScreenRect ().Contains (position)) {
						print ("this is leaderBoardBtn button");
				}
		
				// Closing settings refreshes the level lock textures before the menu returns. The
				// hero waits 0.4 s, while the other close buttons use 0.01 s.
				if (settingsMenu.GetScreenRect ().Contains (position)) {
						CheckLevelLocks ();
						print ("this is settingsMenu button");
						iTween.MoveTo (settingsGameObj, iTween.Hash ("y", 1.434021, "time", 0.5, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
						iTween.MoveTo (heroMenu, iTween.Hash ("x", heroFirstPos.transform.position.x, "y", heroFirstPos.transform.position.y, "z", heroFirstPos.transform.position.z, "time", 1f, "delay", 0.4f, "easetype", "linear"));
						moveCamToOne ();
						showMenuBtns ();
				}
				if (settingsMore.GetScreenRect ().Contains (position)) {
						gameConfigs.moreGames ();
				}
				if (PromoCode.GetScreenRect ().Contains (position)) {
						print ("promo code");
						// Passes a prompt text and a code string to the shared gameConfigs
						// instance. Checking the entry and any unlocking happen inside
						// usePromoCode.
						gameConfigs.mee.usePromoCode ("Enter Promo Code to unlock all Levels", "PROMO2015");
				}
		
				if (selectLevelMenu.GetScreenRect ().Contains (position)) {
						print ("this is selectLevelMenu button");
						
						// Closing the level panel is quicker (0.15 s) than opening it. The buttons
						// then shrink to -0.08 and fade out, staggered by (0.02+i)/60: about
						// 0.0003 s for index 0 up to about 0.15 s for index 9.
						iTween.MoveTo (selectLevelGameObj, iTween.Hash ("y", 1.434021, "time", 0.15, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
						iTween.MoveTo (heroMenu, iTween.Hash ("x", heroFirstPos.transform.position.x, "y", heroFirstPos.transform.position.y, "z", heroFirstPos.transform.position.z, "time", 1f, "delay", 0.01f, "easetype", "linear"));
						moveCamToOne ();
						showMenuBtns ();
						for (int i = 0; i < 10; i++) {
								iTween.ScaleTo (Select_Levels [i].gameObject, iTween.Hash ("x", -0.08f, "y", -0.08f, "time", 0.03, "delay", (0.02f+i)/60, "easetype", iTween.EaseType.linear, "isLocal", true));
								iTween.FadeTo (Select_Levels [i].gameObject, iTween.Hash ("alpha", 0, "time", 0.02, "delay", (0.02f+i)/60, "easetype", iTween.EaseType.linear, "isLocal", true));
						}
				}

				if (storeMenu.GetScreenRect ().Contains (position)) {
						print ("this is storeMenu button");
								
						iTween.MoveTo (StoreGameObject, iTween.Hash ("y", 1.434021, "time", 0.15, "delay", 0.0f, "easetype", "easeInQuad", "isLocal", true));
						iTween.MoveTo (heroMenu, iTween.Hash ("x", heroFirstPos.transform.position.x, "y", heroFirstPos.transform.position.y, "z", heroFirstPos.transform.position.z, "time", 1f, "delay", 0.01f, "easetype", "linear"));
						moveCamToOne ();
						showMenuBtns ();

				}

				// Index i loads level i+1 only when LevelsUnlocked >= i+1, with index 0 always
				// allowed. Example: a saved value of 4 allows levels 1 to 4. The overlay is turned
				// on before LoadLevel switches scene.
				for (int i = 0; i<=9; i++) {
						if (Select_Levels [i].GetScreenRect ().Contains (position)) {
								if (i == 0) {
										loadingTexture.gameObject.SetActive (true);
										print ("LevelNumbers -1- Is Pressed");
										LoadLevel (1);
								}
								if (i == 1 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 2) {
										loadingTexture.gameObject.SetActive (true);
										print ("LevelNumbers -2- Is Pressed");
										LoadLevel (2);
								}
								if (i == 2 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 3) {
										loadingTexture.gameObject.SetActive (true);
										print ("LevelNumbers -3- Is Pressed");
										LoadLevel (3);
								}
								if (i == 3 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 4) {
										loadingTexture.gameObject.SetActive (true);
										print ("LevelNumbers -4- Is Pressed");
										LoadLevel (4);
								}
								if (i == 4 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 5) {
										loadingTexture.gameObject.SetActive (true);
										print ("LevelNumbers -5- Is Pressed");
										LoadLevel (5);
								}
								if (i == 5 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 6) {
										loadingTexture.gameObject.SetActive (true);
										print ("LevelNumbers -6- Is Pressed");
										LoadLevel (6);
								}
								if (i == 6 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 7) {
										loadingTexture.gameObject.SetActive (true);
										print ("LevelNumbers -7- Is Pressed");
										LoadLevel (7);
								}
								if (i == 7 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 8) {
										loadingTexture.gameObject.SetActive (true);
										print ("LevelNumbers -8- Is Pressed");
										LoadLevel (8);
								}
								if (i == 8 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 9) {
										loadingTexture.gameObject.SetActive (true);
										print ("LevelNumbers -9- Is Pressed");
										LoadLevel (9);
								}
								if (i == 9 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 10) {
										loadingTexture.gameObject.SetActive (true);
										print ("LevelNumbers -10- Is Pressed");
										LoadLevel (10);
								}
						}
				}


				// store buttons
				if (storeAdsBuy.GetScreenRect ().Contains (position)) {
						print ("this is store ads button");
						// Starts a Google Play purchase of the no-ads product. The result arrives
						// later through the handlers subscribed in storePage, not through a return
						// value.
						GoogleIAB.purchaseProduct ("com.integer.appleshooter2015.noads", "payload that gets stored and returned");
						onTimeclick = true;
				}

				iTween.ScaleTo (playButton.gameObject, iTween.Hash ("x", 0.035, "y", 0.06, "time", 1, "delay", 0.11, "easetype", iTween.EaseType.easeOutElastic, "isLocal", true));

		} 
		// method go to level
		void LoadLevel (int levelNo)
		{
				MenuManager.classicMode = false;
				PlayerPrefs.SetInt ("Level", levelNo);
				Application.LoadLevel ("NewGame");
		}

		/// <summary>
		/// Repeats forever while the object is active: wait 3 s, punch, wait 1 s, then start itself
		/// again by name, giving one cycle every 4 s. Because it is started by string,
		/// StopCoroutine("RecalAnim") can stop the current instance.
		/// </summary>
		IEnumerator RecalAnim ()
		{
				yield return new WaitForSeconds (3f);
				MenuButtonsAnim ();
				yield return new WaitForSeconds (1f);
				StartCoroutine ("RecalAnim");
		}

		/// <summary>
		/// The play button punches at once and the classic button 0.2 s later, so the two buttons
		/// do not pulse together.
		/// </summary>
		void MenuButtonsAnim ()
		{
		
				iTween.PunchScale (Btn_Classic.gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.2f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));

				iTween.PunchScale (playButton.gameObject, iTween.Hash ("x", -0.1, "y", -0.2, "time", 1, "delay", 0.0f, "onComplete", "invokeclose", "OnCompleteTarget", this.gameObject, "isLocal", true));
				print ("Anim Called");
		}

		/// <summary>
		/// checkLocks runs first so a saved purchase hides the buy button before billing answers.
		/// The four handlers are added to static events each time this runs. The inventory query
		/// for the one SKU lets queryInventorySucceededEvent restore a purchase made earlier.
		/// </summary>
		void storePage ()
		{
				checkLocks ();
				string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

				GoogleIAB.init (key);
				GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
				GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
				GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
				GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
				// load the prices for the skus we are interested in
				onTimeclick = false;
				string[] skus = { "com.integer.appleshooter2015.noads", };
				GoogleIAB.queryInventory (skus);
		}


		/// <summary>
		/// Hides the buy button only when the stored flag is exactly "true". The Unity object truth
		/// test on storeAdsBuy skips the call when the reference is missing or destroyed.
		/// </summary>
		void checkLocks ()
		{

				if (PlayerPrefs.GetString (gameConfigs.NoAdsDone) == "true" && storeAdsBuy) {
						storeAdsBuy.gameObject.SetActive (false);
				}

		}

		/// <summary>
		/// Only the no-ads product sets the persistent flag. Other product ids just clear
		/// onTimeclick and run checkLocks, which changes nothing unless the flag was already
		/// stored.
		/// </summary>
		void purchaseSucceededEvent (GooglePurchase purchase)
		{
				onTimeclick = false;
				if (purchase.productId == "com.integer.appleshooter2015.noads") {
						PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
						storeAdsBuy.gameObject.SetActive (false);
				}
				checkLocks ();
		}
		
		/// <summary>
		/// Re-queries inventory after a failure. If the store reports the SKU as owned,
		/// queryInventorySucceededEvent records it and hides the button. Otherwise the state stays
		/// as it was.
		/// </summary>
		void purchaseFailedEvent (string error, int errorcode)
		{
				onTimeclick = false;
				string[] skus = { "com.integer.appleshooter2015.noads", };
				GoogleIAB.queryInventory (skus);
		}
		
		
		/// <summary>
		/// A failed query leaves the stored flag and the button exactly as they were.
		/// </summary>
		void queryInventoryFailedEvent (string error)
		{
		}
		
		
		/// <summary>
		/// Owning the product anywhere in the returned list sets NoAdsDone to "true". Nothing here
		/// ever sets it back, so a query that does not list the product leaves an earlier purchase
		/// in place.
		/// </summary>
		void queryInventorySucceededEvent (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
		{
				Debug.Log (string.Format ("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
				Prime31.Utils.logObject (purchases);
				Prime31.Utils.logObject (skus);
				foreach (var purchase in purchases) {
						if (purchase.productId == "com.integer.appleshooter2015.noads") {
								PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
						}
				}
				checkLocks ();
		}

}
