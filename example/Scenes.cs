// The host's part of Unity's scene files: each scene of the build is built here in code, with the
// objects its scripts find by name or hold in public fields. Art is not here: textures are blank
// placeholders with a size, clips have only a name, prefabs hold just the parts the scripts use.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	public static void Register ()
	{
		Engine.scenes.Clear ();
		Engine.scenes.Add (new KeyValuePair<string, System.Action> ("Menu_AS2015", Menu));
		Engine.scenes.Add (new KeyValuePair<string, System.Action> ("menupage", OldMenu));
		Engine.scenes.Add (new KeyValuePair<string, System.Action> ("NewGame", () => Game (false)));
		Engine.scenes.Add (new KeyValuePair<string, System.Action> ("classicmode", () => Game (true)));
		Engine.scenes.Add (new KeyValuePair<string, System.Action> ("levelComplete2015", LevelCompletePage));
		Engine.scenes.Add (new KeyValuePair<string, System.Action> ("gameWin2015", WinPage));
		RegisterResources ();
	}

	static GameObject Make (string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	// A GUITexture with a blank w x h texture, its lower left corner at (x, y) of the screen.
	static GUITexture Gui (string name, float x, float y, int w, int h, GameObject parent = null)
	{
		GUITexture g = Make (name, x, y, 0, parent).AddComponent<GUITexture> ();
		g.texture = new Texture (w, h) { name = name };
		g.pixelInset = new Rect (0, 0, w, h);
		g.transform.localScale = Vector3.zero;
		return g;
	}

	static GUIText Text (string name, float x, float y)
	{
		return Make (name, x, y, 0).AddComponent<GUIText> ();
	}

	static AudioSource Sound (GameObject go, string clip)
	{
		AudioSource a = go.AddComponent<AudioSource> ();
		a.clip = new AudioClip (clip);
		return a;
	}

	static Collider Body (GameObject go, bool trigger, bool kinematic)
	{
		Rigidbody r = go.AddComponent<Rigidbody> ();
		r.isKinematic = kinematic;
		Collider c = go.AddComponent<Collider> ();
		c.isTrigger = trigger;
		return c;
	}

	static Camera MainCamera (string name, float x, float y, float z)
	{
		GameObject cam = Make (name, x, y, z);
		cam.tag = "MainCamera";
		return cam.AddComponent<Camera> ();
	}

	static void RegisterResources ()
	{
		Resources.Register ("arr", Arrow ("arr"));
		Resources.Register ("arrMe", Arrow ("arrMe"));
		GameObject blood = new GameObject ();
		blood.AddComponent<DestroyMe> ().time = 3;
		blood.AddComponent<NcParticleSystem> ();
		blood.AddComponent<HandleEffect> ();
		Resources.Register ("BloodEffect", blood);
		Resources.Register ("BloodFlood", new GameObject ());
		foreach (string rag in new[] { "TCharRag", "TCharRagSet", "TCharRagState", "TCharRagB", "TCharRagBState", "TCharRagState_Orange" })
			Resources.Register (rag, Ragdoll ());
		Resources.Register ("headApple", Apple ("headApple", 0, 0, 0, null));
		Resources.Register ("headAppleD", Apple ("headAppleD", 0, 0, 0, null));
		foreach (string clip in new[] { "Click", "HitPerson", "LEVELFAIL", "LEVELFAIL2" })
			Resources.Register (clip, new AudioClip (clip));
	}

	static GameObject Arrow (string name)
	{
		GameObject arrow = new GameObject (name);
		Body (arrow, false, true).size = new Vector3 (0.2f, 0.2f, 1.5f);
		return arrow;
	}

	static GameObject Ragdoll ()
	{
		GameObject rag = new GameObject ();
		string[] parts = { "ragMiddle", "ragHead", "ragLHand", "ragLElbow", "ragRHand", "ragRElbow",
			"ragLHip", "ragLKnee", "ragLFoot", "ragRHip", "ragRKnee", "ragRFoot" };
		foreach (string part in parts) {
			GameObject p = Make (part, 0, 0, 0, rag);
			p.tag = part;
			p.AddComponent<Rigidbody> ();
		}
		Make ("Camera1", 0, 2, -6, rag).AddComponent<Camera> ();
		return rag;
	}

	static GameObject Apple (string name, float x, float y, float z, GameObject parent)
	{
		GameObject apple = Make (name, x, y, z, parent);
		Body (apple, true, true).size = new Vector3 (0.5f, 0.5f, 0.5f);
		apple.AddComponent<AppleHit> ();
		return apple;
	}

	// Menu_AS2015: the main menu, its settings, level select and store panels.
	static void Menu ()
	{
		menuPage2015 m = new GameObject ("menuPage2015").AddComponent<menuPage2015> ();
		m.mainCam = MainCamera ("mainCam", 0, 1, -10).gameObject;
		m.heroMenu = Make ("heroMenu", 0, 0, 0);
		m.camFirstPos = Make ("camFirstPos", 0, 1, -10);
		m.camSecondPos = Make ("camSecondPos", 2, 1, -8);
		m.heroFirstPos = Make ("heroFirstPos", 0, 0, 0);
		m.heroSecondPos = Make ("heroSecondPos", -2, 0, 0);
		m.Board_3D = Make ("Board_3D", 0, 95, 5);
		m.Board_3D.AddComponent<Renderer> ().enabled = false;

		m.shadow = Gui ("shadow", 0, 0, 1330, 800);
		m.loadingTexture = Gui ("loadingTexture", 0, 0, 1280, 800);
		m.loadingTexture.gameObject.SetActive (false);
		m.playButton = Gui ("playButton", 0.455f, 0.425f, 120, 120);
		m.playButton.transform.localScale = new Vector3 (-0.1f, -0.1f, 1);
		m.settingsBtn = Gui ("settingsBtn", 307.3019f, 0.62f, 100, 100);
		m.moreGamesBtn = Gui ("moreGamesBtn", 307.3019f, 0.45f, 100, 100);
		m.StoreBtn = Gui ("StoreBtn", 307.3019f, 0.28f, 100, 100);
		m.acchiveBtn = Gui ("acchiveBtn", 306.1091f, 0.62f, 100, 100);
		m.leaderBoardBtn = Gui ("leaderBoardBtn", 306.1091f, 0.45f, 100, 100);
		// Btn_Classic slides between local y -311.17 (below the screen) and -311.0102 (on it)
		m.Btn_Classic = Gui ("Btn_Classic", 0, -311.17f, 200, 100, Make ("classicHolder", 0.42f, 311.0302f, 0));

		m.settingsGameObj = Make ("settingsGameObj", 0, 1.434021f, 0);
		m.settingsBoard = Gui ("settingsBoard", 0.15f, 0.1f, 900, 600, m.settingsGameObj);
		m.settingsMenu = Gui ("settingsMenu", 0.8f, 0.78f, 80, 80, m.settingsGameObj);
		m.settingsSound = Gui ("settingsSound", 0.3f, 0.25f, 100, 100, m.settingsGameObj);
		m.settingsMore = Gui ("settingsMore", 0.45f, 0.25f, 100, 100, m.settingsGameObj);
		m.PromoCode = Gui ("PromoCode", 0.6f, 0.25f, 100, 100, m.settingsGameObj);

		m.StoreGameObject = Make ("StoreGameObject", 0, 1.434021f, 0);
		m.storeBoard = Gui ("storeBoard", 0.15f, 0.1f, 900, 600, m.StoreGameObject);
		m.storeMenu = Gui ("storeMenu", 0.8f, 0.78f, 80, 80, m.StoreGameObject);
		m.storeMore = Gui ("storeMore", 0.3f, 0.25f, 100, 100, m.StoreGameObject);
		m.storeAdsBuy = Gui ("storeAdsBuy", 0.45f, 0.25f, 100, 100, m.StoreGameObject);
		m.storeLevelsBuy = Gui ("storeLevelsBuy", 0.6f, 0.25f, 100, 100, m.StoreGameObject);

		m.selectLevelGameObj = Make ("selectLevelGameObj", 0, 1.434021f, 0);
		m.selectLevelBoard = Gui ("selectLevelBoard", 0.15f, 0.1f, 900, 600, m.selectLevelGameObj);
		m.selectLevelMenu = Gui ("selectLevelMenu", 0.8f, 0.85f, 80, 80, m.selectLevelGameObj);
		m.Select_Levels = new GUITexture[10];
		m.UnLock_Levels = new Texture[10];
		m.Lock_Levels = new Texture[10];
		for (int i = 0; i < 10; i++) {
			m.Select_Levels [i] = Gui ("Select_Levels" + i, 0.2f + (i % 5) * 0.13f, i < 5 ? 0.69f : 0.28f, 100, 100, m.selectLevelGameObj);
			m.Select_Levels [i].transform.localScale = new Vector3 (-0.08f, -0.08f, 1);
			m.UnLock_Levels [i] = new Texture (100, 100) { name = "UnLock_Levels" + i };
			m.Lock_Levels [i] = new Texture (100, 100) { name = "Lock_Levels" + i };
			m.Select_Levels [i].texture = i == 0 ? m.UnLock_Levels [i] : m.Lock_Levels [i];
		}

		GameObject sounds = new GameObject ("MenuSounds");
		Sound (sounds, "menusdloop");
		sounds.AddComponent<MenuSounds> ().menusdloop = new AudioClip ("menusdloop");
		new GameObject ("gameConfigs").AddComponent<gameConfigs> ();
	}

	// menupage: the older 3D menu, its items with colliders under an orthographic main camera.
	static void OldMenu ()
	{
		MainCamera ("Main Camera", 13, 10, -20).orthographicSize = 10;
		string[] items = { "title", "start", "classicmode", "achive", "lb", "mg", "store", "settings", "cha", "apple", "arrow" };
		float[,] at = { { 60, 16 }, { 60, 11 }, { 60, 11 }, { 60, 6 }, { 60, 6 }, { 60, 6 }, { 60, 6 }, { 4, 6 }, { 2, 11 }, { 0, 30 }, { -30, 16 } };
		for (int i = 0; i < items.Length; i++)
			Make (items [i], at [i, 0], at [i, 1], 0).AddComponent<Collider> ().size = new Vector3 (3, 2, 1);
		new GameObject ("MenuPage").AddComponent<MenuPage> ();
	}

	// NewGame and classicmode: the game, its HUD, pause screen, fail page and levels.
	static void Game (bool classic)
	{
		Camera cam = MainCamera ("Main Camera", 0, 5, -10);
		Sound (cam.gameObject, "ambience");

		GameObject manager = new GameObject ("GameManager");
		manager.tag = "GameManager";
		GameManager gm = manager.AddComponent<GameManager> ();
		GameController gc = new GameObject ("GameController").AddComponent<GameController> ();
		gc.mainAim = Make ("mainAim", 0, 5, 20);
		gc.LookAts = Make ("LookAts", 0, 5, 20).transform;
		gc.valSign = 1;
		Make ("targetPoint", 0, 5, 30);
		GameObject bow = Make ("bowarrow1", 0, 4, -8);
		Animator bowAnim = bow.AddComponent<Animator> ();
		bowAnim.Lead ("handUp", "Base Layer.bowShaking");
		bowAnim.Lead ("handDown", "Base Layer.handDownAnim");
		Make ("arr", 0, 0.2f, 0.5f, bow);
		new GameObject ("BowSwitcher").AddComponent<BowSwitcher> ().bowList = new[] { bow };

		gm.theme1 = Make ("theme1", 0, 0, 0);
		gm.theme2 = Make ("theme2", 0, 0, 0);
		gm.Sound_Button = Make ("Sound_Button", 0, 0, 0);
		Sound (gm.Sound_Button, "Click");
		gm.pauseGui = gc.pauseButton = Gui ("PauseButton", 0.94f, 0.9f, 64, 64);
		gm.helppop = Gui ("helppopup", 0.12f, 0.2f, 1024, 640);
		gm.ArrowBar = Gui ("ArrowBar", 0.01f, 0.9f, 200, 64);
		gm.ArrowText = Text ("ArrowText", 0.04f, 0.94f).gameObject;
		gm.pauseObj = Gui ("pauseObj", 0, 0, 1280, 800).gameObject;
		gm.pauseObj.SetActive (false);
		gm.levelFail = FailPage ();

		foreach (string hud in new[] { "PauseBg", "closebtn", "homebtn", "resetbtn", "moregamesbtn", "timebg", "arrowcountimg" })
			Gui (hud, 0, 0, 100, 100);
		Gui ("blackbg", 0, 0, 1280, 800).color = new Color (0, 0, 0, 0);
		Text ("TimerText", 0.465f, 0.895f);
		Text ("arrowcount", 0.05f, 0.92f);

		GameObject clips = new GameObject ("soundclipps");
		soundcontroller sc = clips.AddComponent<soundcontroller> ();
		sc.bowpullsound = new AudioClip ("bowpull");
		sc.bowreleasesound = new AudioClip ("bowrelease");
		sc.levelcompletesound = new AudioClip ("levelcomplete");
		sc.levelfailsound = new AudioClip ("levelfail");
		GameObject bg = new GameObject ("soundbg");
		Sound (bg, "bgmusic");
		bg.AddComponent<soundcontrollerBG> ();
		GameObject beep = new GameObject ("beepcontrol");
		Sound (beep, "beep");
		beep.AddComponent<beepcontrol> ();
		new GameObject ("StatusCheck").AddComponent<StatusCheck> ();
		new GameObject ("gameConfigs").AddComponent<gameConfigs> ();
		new GameObject ("appleHold");

		if (classic) {
			gm.lv = new[] { Level (1, "Pos2", "Idle", 1, true) };
			gm.headApple = GameObject.Find ("headApple");
			Gui ("Nextlevel", 2, 0.1f, 208, 68);
			Text ("Distance", 0.4f, 0.85f).text = "Distance:10F";
			Text ("DistanceAnim", 1.5f, 0.67f);
			Make ("Player", 0, 0, -8);
		} else {
			gm.headApple = Make ("headApple", 0, 6.5f, 20);
			gm.headApple.SetActive (false);
			string[] poses = { "Idle", "Pos2", "Pos3", "set", "Pos1", "Tpose", "Pos2", "Pos1", "Idle", "Pos2" };
			string[] clipsOf = { "IdleState", "Idle", "Idle", "Set", "Idle", "Tpos", "Idle", "Idle", "IdleState", "Idle" };
			int[] apples = { 1, 1, 2, 3, 3, 4, 3, 4, 2, 3 };
			gm.lv = new GameObject[10];
			for (int i = 0; i < 10; i++)
				gm.lv [i] = Level (i + 1, poses [i], clipsOf [i], apples [i], false);
		}
	}

	static GameObject FailPage ()
	{
		GameObject page = Make ("levelFail", 0, 0, 0);
		LevelFailed f = page.AddComponent<LevelFailed> ();
		f.backbg = Gui ("backbg", 0, 0, 1280, 800, page);
		f.boardGui = Gui ("boardGui", 0.15f, 0.16f, 676, 736, page);
		f.titlGui = Gui ("titlGui", 0.3f, -1, 376, 100, page);
		f.gameover = Gui ("gameover", 0.3f, -1, 376, 100, page);
		f.playGui = Gui ("playGui", 0.42f, -1, 108, 108, page);
		f.moreGui = Gui ("moreGui", 0.66f, -0.5f, 100, 100, page);
		f.homeGui = Gui ("homeGui", 0.2f, -0.5f, 100, 100, page);
		f.sharGui = Gui ("sharGui", 0.85f, -0.5f, 100, 100, page);
		page.SetActive (false);
		return page;
	}

	// LevelN: the character in its pose, its body parts that take the arrow, its apples, and props.
	static GameObject Level (int n, string pose, string clip, int apples, bool classic)
	{
		GameObject level = Make ("Level" + n, 0, 0, 0);
		AppleManager am = level.AddComponent<AppleManager> ();
		GameObject chr = Make ("TChar", 0, 0, 20, level);
		chr.AddComponent<Animation> ().clip = new AnimationClip (clip);
		CharacterCont cc = chr.AddComponent<CharacterCont> ();
		cc.posName = pose;
		string[] parts = { "apple_shooter_4:joint2", "apple_shooter_4:joint4", "apple_shooter_4:joint7" };
		for (int i = 0; i < parts.Length; i++) {
			GameObject part = Make (parts [i], i == 2 ? 1 : 0, i == 1 ? 5.5f : 4, 0, chr);
			part.AddComponent<Collider> ().isTrigger = true;
			part.AddComponent<OnTriggerAnim> ().CharacterObj = chr;
		}
		if (classic) {
			Make ("apple_shooter", 0, 3, 0, chr).AddComponent<Renderer> ().materials = new Material[3];
		}
		am.apple = new GameObject[apples];
		am.legthI = apples;
		for (int i = 0; i < apples; i++)
			am.apple [i] = Apple (classic ? "headApple" : "apple" + i, i * 1.5f - 0.75f * (apples - 1), 6.5f, 20, level);
		if (pose == "Pos3") {
			cc.appleLeft = am.apple [0];
			cc.appleRight = am.apple [1];
		}
		if (n == 1 && !classic)
			Body (Make ("wall", 5, 3, 25, level), false, true).gameObject.AddComponent<GarbageCollision> ();
		if (n == 2)
			Make ("movingBoard", 11, 3, 28, level).AddComponent<MovingObjScript> ();
		if (n == 3) {
			FrontAndBack fb = Make ("slider", 0, 2, 26, level).AddComponent<FrontAndBack> ();
			fb.frontLimit = Make ("frontLimit", -4, 2, 26, level);
			fb.BackLimit = Make ("BackLimit", 4, 2, 26, level);
		}
		if (n == 5) {
			MoveAnimControl swing = Make ("swing", 3, 5, 20, level).AddComponent<MoveAnimControl> ();
			swing.yval = 8;
			swing.zValPos = 25;
			swing.zValNeg = 15;
		}
		return level;
	}

	// levelComplete2015: the level complete page.
	static void LevelCompletePage ()
	{
		levelComplete2015 p = new GameObject ("levelComplete2015").AddComponent<levelComplete2015> ();
		p.levelCompleteGameObj = Make ("levelCompleteGameObj", 0, 120, 0);
		p.shadow = Gui ("shadow", 0, 0, 1280, 800);
		p.LevelCompBoard = Gui ("LevelCompBoard", 0.2f, 0.3f, 768, 480);
		p.star1 = Gui ("star1", 0.35f, 0.75f, 80, 80);
		p.star2 = Gui ("star2", 0.45f, 0.75f, 80, 80);
		p.star3 = Gui ("star3", 0.55f, 0.75f, 80, 80);
		p.levelComplMenu = Gui ("levelComplMenu", 0.25f, 0.15f, 100, 100);
		p.levelComplReset = Gui ("levelComplReset", 0.4f, 0.15f, 100, 100);
		p.levelComplPlay = Gui ("levelComplPlay", 0.55f, 0.15f, 100, 100);
		p.levelComplMore = Gui ("levelComplMore", 0.7f, 0.15f, 100, 100);
		p.faceBookShare = Gui ("faceBookShare", 0.25f, 0.01f, 80, 80);
		p.facebookMess = Gui ("facebookMess", 0.4f, 0.01f, 80, 80);
		p.whatsapp = Gui ("whatsapp", 0.55f, 0.01f, 80, 80);
		p.twitter = Gui ("twitter", 0.7f, 0.01f, 80, 80);
		p.scoreTxt = Text ("scoreTxt", 0.5f, 0.55f);
		p.totalScoreTxt = Text ("totalScoreTxt", 0.5f, 0.45f);
		new GameObject ("gameConfigs").AddComponent<gameConfigs> ();
	}

	// gameWin2015: the older complete page (LevelComplete), which also knows the "Win" title.
	static void WinPage ()
	{
		MainCamera ("Main Camera", 0, 1, -10);
		LevelComplete p = new GameObject ("LevelComplete").AddComponent<LevelComplete> ();
		p.gskin = new GUISkin ();
		p.boardGui = Gui ("boardGui", 0.485f, 0.24f, 661, 471);
		p.titlComGui = Gui ("titlComGui", 1, 0.7f, 376, 100);
		p.titlWinGui = Gui ("titlWinGui", 1, 0.7f, 376, 100);
		p.runrun3d2Gui = Gui ("runrun3d2Gui", 0.1f, -0.5f, 358, 144);
		p.playGui = Gui ("playGui", 1, 0.03f, 150, 150);
		p.homeGui2 = Gui ("homeGui2", 1, 0.83f, 90, 90);
		p.achGui = Gui ("achGui", 1, 0.83f, 90, 90);
		p.lidGui = Gui ("lidGui", 1, 0.83f, 90, 90);
		p.moreGui = Gui ("moreGui", 1, 0.03f, 90, 90);
		p.sharGui = Gui ("sharGui", 1, 0.03f, 90, 90);
	}
}
