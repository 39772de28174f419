/*
 * Shows the level-failed popup. Start sizes each GUI texture relative to a 1366x768 layout,
 * stretches the background over the screen, then starts iTween animations that bring the board, a
 * banner and the buttons into view. Update polls the mouse every frame against the play, home and
 * more buttons. MenuManager.classicMode picks both the banner (title or game over) and the scene
 * that play loads.
 */
using UnityEngine;

public class LevelFailed : MonoBehaviour
{
	public GUITexture playGui;
	public GUITexture moreGui;
	public GUITexture sharGui;
	public GUITexture homeGui;
	public GUITexture boardGui;
	public GUITexture titlGui;
	public GUITexture backbg;
	public GUITexture gameover;

	Vector3 playGuiPos = new Vector3 (0.42f, -1.0f, 3);
	Vector3 moreGuiPos = new Vector3 (0.66f, -0.5f, 3);
	Vector3 homeGuiPos = new Vector3 (0.2f, -0.5f, 3);
	Vector3 shareGUiPos = new Vector3 (0.85f, -0.5f, 2);
	Vector3 titlePos = new Vector3 (0.3f, -1.0f, 2);
	Vector3 boardGuiPos = new Vector3 (0.15f, 0.16f, 1);
	Color defaultColor = new Color (0.5f, 0.5f, 0.5f, 0.5f);
	Color clickColor = new Color (0.15f, 0.15f, 0.15f, 0.416f);

	GUITexture currentClickBtn;

	/// <summary>
	/// Reference layout size; dividing by these floats keeps the size ratios from truncating to
	/// zero.
	/// </summary>
	float buildTexPageWidth = 1366;
	float buildTexPageHeight = 768;

	void Start ()
	{
		//Texturesizes
		GuiTextureSizer (titlGui, 376, 100);
		GuiTextureSizer (gameover, 376, 100);
		GuiTextureSizer (playGui, 108, 108);
		GuiTextureSizer (moreGui, 100, 100);
		GuiTextureSizer (sharGui, 100, 100);
		GuiTextureSizer (homeGui, 100, 100);
		GuiTextureSizer (boardGui, 676, 736);
		backbg.pixelInset =new Rect(0,0,Screen.width,Screen.height);

		//PopUp Tween
		TweenPage ();
	}

	void TweenPage ()
	{
		// The board fades to half alpha after 0.2 s and slides to y 0.1 after 0.4 s; the buttons
		// follow with 0.4–0.6 s delays.
		iTween.FadeTo (boardGui.gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 0.2, "easetype", "spring"));
		iTween.MoveTo (boardGui.gameObject, iTween.Hash ("y", 0.1, "time", 0.5, "delay", 0.4, "easetype", iTween.EaseType.linear
		));
		if(MenuManager.classicMode == false){
			iTween.MoveTo (titlGui.gameObject, iTween.Hash ("y", 0.68, "time", 0.2, "delay", 0.1, "easetype", "easeInBack"));
		}else{
			iTween.MoveTo (gameover.gameObject, iTween.Hash ("y", 0.68, "time", 0.2, "delay", 0.1, "easetype", "easeInBack"));
		}
		
		iTween.MoveTo (playGui.gameObject, iTween.Hash ("y", 0.034, "time", 1.1, "delay", 0.6, "easetype", "spring"));
		iTween.MoveTo (moreGui.gameObject, iTween.Hash ("y", 0.055, "time", 1.2, "delay", 0.4, "easetype", "spring"));
		iTween.MoveTo (homeGui.gameObject, iTween.Hash ("y", 0.055, "time", 1.3, "delay", 0.4, "easetype", "spring"));
	}

	void Update ()
	{
		ButtonEvent ();
	}

	void ButtonEvent ()
	{
		// A click counts only on the frame the left button goes down while the cursor is inside
		// the texture's screen rect.
		if (playGui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			GameManager.CheckLevelFail = false;
			playGui.color = clickColor;
			currentClickBtn = playGui;
			if (MenuManager.classicMode == false) {
				// Retrying reloads the scene that is currently loaded.
				Application.LoadLevel (Application.loadedLevel);
			} else {
				Application.LoadLevel ("classicmode");
			}
		}

		if (homeGui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			homeGui.color = clickColor;
			currentClickBtn = homeGui;
			Application.LoadLevel ("Menu_AS2015");
			GameManager.CheckLevelFail = false;
		}

		if (moreGui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			Debug.Log ("More Game");
			gameConfigs.moreGames ();
		}
	}

	void GuiTextureSizer (GUITexture guitextureName, int textureWidth, int textureHeight)
	{
		// Example: a 100-wide texture on a 1920-wide screen gets 1920 * (100 / 1366) ≈ 140.6 px.
		guitextureName.pixelInset = new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
}
