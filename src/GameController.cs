/*
 * Runs an archery level. Start reads the level number from PlayerPrefs, sets that level's arrow
 * and time allowance, finds the scene's bow, aim, camera and GUI objects, and sizes the GUI to the
 * screen. On each unpaused frame, Update turns mouse drags into aim movement and fires an arrow
 * prefab on release once the bow animation is drawn. It also counts down to the reload, steers
 * flying arrows, and refreshes the timer and arrow count. While paused it handles the help popup
 * and the pause-menu buttons instead. Much of the state is static, so StatusCheck can read it, and
 * fields Start does not reset, such as bowStrength and helprun, keep their values across level
 * reloads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameController : MonoBehaviour {
    /// <summary>
    /// When true, Update skips aiming, shooting, reloading and the timer, and only handles help and
    /// pause-menu clicks.
    /// </summary>
    public static bool gamePaused = false;

    /// <summary>
    /// Force magnitude of each shot, because the shot direction is normalized. Start does not reset
    /// it, so each resetCamera call adds 200 that carries over to later levels.
    /// </summary>
    public static int bowStrength = 4000;
    /// <summary>
    /// Arrows left, including the one on the bow. Start sets it per level, throwArrow lowers it
    /// once per reload, and CheckLevelFail ends the level when it reaches zero.
    /// </summary>
    public static int totalArrows = 0;
    /// <summary>
    /// Seconds allowed for the level. displayTime shows it minus timer, and StatusCheck turns the
    /// unused seconds into bonusscore.
    /// </summary>
    public static int time_to_complete = 0;
    /// <summary>
    /// Set by a press outside the pause button and cleared on release; while set, each frame's
    /// mouse movement shifts finalpos.
    /// </summary>
    private bool scroller;
    public GameObject mainAim;
    /// <summary>
    /// arrow is the scene arrow held on the bow and is hidden while a shot flies; shootArrow is the
    /// clone fired from the Resources prefab.
    /// </summary>
    public static GameObject arrow, shootArrow;
    private GameObject targetObject;
    private Animator anim;
    public static GameObject bowArr;
    private Animator handAnim;
    public static int currentLevel;//current level info
    private int readyArrowHash;//creating a hash to avoid string comparising issues   

    //GUI ELEMENTS
    public GUITexture pauseButton;//PAUSE BUTTON
     
    private GUITexture pauseScreenBg, arrowcountimg;
    private GUITexture timebackground;
    private GUIText timertext;
    private GUIText arrowcount;    
    private GUITexture closebtn, homebtn, resetbtn, moregamesbtn;
    private GUITexture blackbg;

    private int levelno;
    /// <summary>
    /// Point the aim eases toward each frame; drags move it, and a release freezes it at the aim's
    /// current position.
    /// </summary>
    private Vector3 finalpos;
    /// <summary>
    /// Camera rest position, which throwArrow restores at each reload.
    /// </summary>
    private Vector3 cameraPos = new Vector3(0, 0, 0);

    /// <summary>
    /// Fired arrows. PointArrowDirection destroys the oldest whenever more than one is held, so at
    /// most one stays tracked after each frame.
    /// </summary>
    public static List<GameObject> Arrows = new List<GameObject>(10);
    public static int score;

    /// <summary>
    /// Frames left before the next arrow is readied. Each shot sets it to 150, and a click sets it
    /// to 0 so throwArrow reloads at once.
    /// </summary>
    public static int nextCounter = 150;
    private int handdownHash;
    /// <summary>
    /// True from a shot until the next reload.
    /// </summary>
    public static bool releasedArrow=false;

    private GUITexture helppopup;
    /// <summary>
    /// timer holds whole seconds of unpaused play, startTime the truncated Time.time at the last
    /// update, and revtime the seconds left shown on screen.
    /// </summary>
    public static int timer = 0;
    public static int startTime = 0;
    public static int revtime = 0;
    private Vector3 init = new Vector3(0, 0, 0);
    private Vector3 diff = new Vector3(0, 0, 0);
    private Vector3 temp = new Vector3(0, 0, 0);
    /// <summary>
    /// Counters read by StatusCheck to decide completion; Start resets them to zero.
    /// </summary>
    public static int num_targets = 0;
    public static int num_jars = 0;
    public static int num_targets_score = 0;
    /// <summary>
    /// Set by StatusCheck when the goal is met. It stops new draws and the paused-branch menu
    /// clicks.
    /// </summary>
    public static bool LEVELCOMPLETE = false;
    public static bool LEVELFAIL = false;
    public static bool bonuslevel = false;
    /// <summary>
    /// Static, so the level 1 help appears only once per run, even after the level reloads.
    /// </summary>
    public static bool helprun = false;
    private bool nextpop;
    /// <summary>
    /// Level that the pause menu's reset button reloads, as the scene "level" + number.
    /// </summary>
    public static int leveltoload = 1;    
    private soundcontroller sc;
    private soundcontrollerBG bgs;
    public static bool mute;
    public static int totalscore = 0;
    public static int bonusscore = 0;
    public static int moneyavailable = 0;
    public static int coinsearned = 0;
    public Transform LookAts;
    /// <summary>
    /// Multiplies the horizontal drag before it moves the aim along z, so its sign decides which
    /// way a rightward drag turns.
    /// </summary>
    public float valSign;
    private Vector3 pos;
    public Vector3 mAxval;
	/// <summary>
	/// Set in Start to the latest instance so other scripts can reach it.
	/// </summary>
	public static GameController obj;
    /// <summary>
    /// True while an arrow is on the bow; a drag can start and a release can fire only then.
    /// </summary>
    private bool arrowReady = true;
    private Vector2 firstPressPos;
    private Vector2 secondPressPos;
    private Vector2 currentSwipe;
    private Vector2 checkPressPos;
    /// <summary>
    /// 0 until ScrollMe records its first anchor, and reset to 0 when the button is released.
    /// </summary>
    private int count;
    public float MaxY;
    /// <summary>
    /// Set by CheckLevelFail when no arrows remain; it stops all aiming and shooting in
    /// directionController.
    /// </summary>
    private bool levelFail;
    private GameObject nextBtn;

    //function to run at the start of the level
    private void Start() {
        obj = this;

        //reference to scripts
        sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
        bgs = GameObject.Find("soundbg").GetComponent<soundcontrollerBG>();
        pos = LookAts.position;

        //initialization and assignment of starting elements
        bonusscore = 0;
        score = 0;
        coinsearned = 0;
        bonuslevel = false;
        startTime = 0;
        timer = 0;
        // The level number comes from the PlayerPrefs key "Level". A value with no case below
        // leaves totalArrows and time_to_complete at whatever they already hold.
        currentLevel = PlayerPrefs.GetInt("Level");
        levelno = currentLevel;
        leveltoload = levelno;

        bgs.playBGSound();

        //ASSIGN THE TOTAL TIME & THE TOTAL ARROWS OF EACH LEVEL
        gamePaused = false;
        LEVELCOMPLETE = false;
        LEVELFAIL = false;
        num_targets = 0;
        num_targets_score = 0;
        num_jars = 0;
        // Sets each level's arrows and seconds, for example 6 arrows and 50 seconds for level 4;
        // level 12 is also flagged as the bonus level.
        switch (PlayerPrefs.GetInt("Level")) {
            case 1:
                totalArrows = 3;
                time_to_complete = 50;
                break;
            case 2:
                totalArrows = 4;
                time_to_complete = 80;
                break;
            case 3:
                totalArrows = 4;
                time_to_complete = 90;
                break;
            case 4:
                totalArrows = 6;
                time_to_complete = 50;
                break;
            case 5:
                totalArrows = 6;
                time_to_complete = 80;
                break;
            case 6:
                totalArrows = 6;
                time_to_complete = 100;
                break;
            case 7:
                totalArrows = 5;
                time_to_complete = 120;
                break;

            case 8:
                totalArrows = 8;
                time_to_complete = 50;
                break;
            case 9:
                totalArrows = 9;
                time_to_complete = 120;
                break;
            case 10:
                totalArrows = 9;
                time_to_complete = 90;
                break;
            case 11:
                totalArrows = 5;
                time_to_complete = 80;
                break;
            case 12:
                totalArrows = 5;
                time_to_complete = 50;
                bonuslevel = true;
                break;

            case 13:
                totalArrows = 5;
                time_to_complete = 80;
                break;
            case 14:
                totalArrows = 5;
                time_to_complete = 100;
                break;
            case 15:
                totalArrows = 5;
                time_to_complete = 100;
                break;
            case 16:
                totalArrows = 8;
                time_to_complete = 100;
                break;
            case 17:
                totalArrows = 6;
                time_to_complete = 100;
                break;
            case 18:
                totalArrows = 6;
                time_to_complete = 100;
                break;
            case 19:
                totalArrows = 5;
                time_to_complete = 100;
                break;
            case 20:
                totalArrows = 10;
                time_to_complete = 100;
                break;
            case 21:
                totalArrows = 8;
                time_to_complete = 100;
                break;
            case 22:
                totalArrows = 6;
                time_to_complete = 100;
                break;
            case 23:
                totalArrows = 8;
                time_to_complete = 100;
                break;
            case 24:
                totalArrows = 5;
                time_to_complete = 100;
                break;
            case 25:
                totalArrows = 6;
                time_to_complete = 100;
                break;

        }
        // Classic mode gives an arrow supply that in practice never reaches zero, so
        // CheckLevelFail does not end the level.
        if (MenuManager.classicMode) {
            totalArrows = 100000;
        }
        // The bow choice is applied through the coroutine below rather than directly in Start.
        StartCoroutine("bowswitcher");
        // The per-second timer starts counting from the current whole second.
        startTime = (int)Time.time;
        Input.multiTouchEnabled = false;
        // The aim's scene position is the first drag target, and cameraPos is the rest position
        // restored on each reload.
        finalpos = mainAim.transform.position;
        arrow = GameObject.Find("arr");
        targetObject = GameObject.Find("targetPoint");
        cameraPos = Camera.main.transform.position;
        bowArr = GameObject.Find("bowarrow1");
        handAnim = bowArr.GetComponent<Animator>();

        //ARROW HASH ASSIGNED
        readyArrowHash = Animator.StringToHash("Base Layer.bowShaking");
        handdownHash = Animator.StringToHash("Base Layer.handDownAnim");

        //GUI - PAUSE SCREEN
        pauseScreenBg = GameObject.Find("PauseBg").guiTexture;
        // Sizes are fractions of the screen size and positions are viewport fractions, so the
        // layout scales with resolution; each pause-menu element starts hidden.
        pauseScreenBg.pixelInset = new Rect(0, 0, Screen.width * 0.7f,
            Screen.height * 0.7f);
        pauseScreenBg.transform.position = new Vector3(0.16f, 0.15f, 2f);
        pauseScreenBg.enabled = false;
        blackbg = GameObject.Find("blackbg").guiTexture;

        //GUI - CLOSEBUTTON
        closebtn = GameObject.Find("closebtn").guiTexture;
        // Width and height both come from Screen.width, which keeps the buttons square.
        closebtn.pixelInset = new Rect(0, 0, Screen.width * 0.1f,
            Screen.width * 0.1f);
        closebtn.transform.position = new Vector3(0.75f, 0.7f, 3);
        closebtn.enabled = false;
        
        //GUI - HOME BUTTON
        homebtn = GameObject.Find("homebtn").guiTexture;
        homebtn.pixelInset = new Rect(0, 0, Screen.width * 0.12f,
            Screen.width * 0.12f);
        homebtn.transform.position = new Vector3(0.29f, 0.35f, 3);
        homebtn.enabled = false;

        //GUI - RESETBUTON
        resetbtn = GameObject.Find("resetbtn").guiTexture;
        resetbtn.pixelInset = new Rect(0, 0, Screen.width * 0.12f,
            Screen.width * 0.12f);
        resetbtn.transform.position = new Vector3(0.455f, 0.35f, 3);
        resetbtn.enabled = false;
        
        //GUI - MOREGAMESBUTTON
        moregamesbtn = GameObject.Find("moregamesbtn").guiTexture;
        moregamesbtn.pixelInset = new Rect(0, 0, Screen.width * 0.12f,
            Screen.width * 0.12f);
        moregamesbtn.transform.position = new Vector3(0.62f, 0.35f, 3);
        moregamesbtn.enabled = false;
        
        //GUI-TIMEBACKGROUND
        timebackground = GameObject.Find("timebg").guiTexture;
        timebackground.pixelInset = new Rect(0, 0, Screen.width * 0.15f,
            Screen.width * 0.1f);
        timebackground.transform.position = new Vector3(0.425f, 0.86f,-1);
        
        //GUI-TIMER
        timertext = GameObject.Find("TimerText").guiText;
        timertext.transform.position = new Vector3(0.465f, 0.895f, 0);
        timertext.fontSize = Mathf.CeilToInt(Screen.height * 0.05f);


        //GUI-ARROWCOUNTBG
        arrowcountimg = GameObject.Find("arrowcountimg").guiTexture;
        arrowcountimg.pixelInset = new Rect(0, 0, Screen.width * 0.05f,
            Screen.width * 0.05f);
        arrowcountimg.transform.position = new Vector3(0.01f, 0.9f,-1);

        //GUI-ARROWCOUNT
        arrowcount = GameObject.Find("arrowcount").guiText;
        arrowcount.fontSize = Mathf.CeilToInt(Screen.height * 0.04f);
        arrowcount.text = totalArrows.ToString();

        if (bonuslevel) {
            Camera.main.transform.LookAt(mainAim.transform);
            gamePaused = true;
        }
        // On level 1 the help popup is laid out once per run; Update's paused branch dismisses it
        // when it is clicked.
        if (currentLevel == 1 && !helprun) {
            Camera.main.transform.LookAt(mainAim.transform);
            //GUI - HELP POPUP
            helppopup = GameManager.help;
            helppopup.pixelInset = new Rect(0, 0, Screen.width * 0.6f,
            Screen.width * 0.4f);
            helppopup.transform.position = new Vector3(0.19f, 0.16f, 10);
        } else {
            gamePaused = false;
        }
        // Levels 14 and 15 each create an empty bold GUIText object named NO_TO_SHOOT near the
        // bottom right of the screen.
        if (currentLevel == 14) {

            GameObject noShootText = new GameObject();
            noShootText.name = "NO_TO_SHOOT";
            noShootText.AddComponent(typeof(GUIText));
            noShootText.GetComponent<GUIText>().text = string.Empty;
            noShootText.transform.position = new Vector3(0.58f, 0.09f, 0.5f);
            noShootText.GetComponent<GUIText>().fontStyle = FontStyle.Bold;
            noShootText.GetComponent<GUIText>().fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
        }
        if (currentLevel == 15) {

            GameObject noShootText = new GameObject();
            noShootText.name = "NO_TO_SHOOT";
            noShootText.AddComponent(typeof(GUIText));
            noShootText.GetComponent<GUIText>().text = string.Empty;
            noShootText.transform.position = new Vector3(0.58f, 0.09f, 0.5f);
            noShootText.GetComponent<GUIText>().fontStyle = FontStyle.Bold;
            noShootText.GetComponent<GUIText>().fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
        }
        // Present only in some scenes; in classic mode a release fires only while this button's x
        // position is above 0.8.
        if (GameObject.Find("Nextlevel")) {
            nextBtn = GameObject.Find("Nextlevel");
            Debug.Log("FindNextButton");
        }
	}

    /// <summary>
    /// Takes the aim's and camera's current positions as the new drag target and camera rest
    /// position, and strengthens the bow by 200, for example from 4000 to 4200.
    /// </summary>
    public void resetCamera() {
        finalpos = mainAim.transform.position;
        cameraPos = Camera.main.transform.position;
        bowStrength += 200;
    }

    /// <summary>
    /// WaitForSeconds resumes on a later frame, so the bow switch runs after Start has finished.
    /// </summary>
    IEnumerator bowswitcher() {
        yield return new WaitForSeconds(.01f);
        BowSwitcher.bows.switchTo(BowSwitcher.currentBow);
    }

    //funtion running at the start of each frame
    private void Update() {
        // Order matters here: a click that zeroes nextCounter in directionController lets
        // throwArrow reload in the same frame.
        if (!gamePaused && Time.timeScale > 0) {

            //to direct the arrows to the targets
            directionController();

           //on each frame throwing of the arrows are checked for & the arrow is thrown if needed
            throwArrow();

            //to control the arrows direction
            PointArrowDirection();

            //texts
            displayTime();
            checklevelfail();
        } else if (!LEVELCOMPLETE && !LEVELFAIL) {
            if (Input.GetMouseButtonDown(0)) {
                // if help box is there
                if (!helprun) {

                    if (currentLevel == 1 && !bonuslevel) {
                        // Clicking the popup starts play. timer and startTime are reset so reading
                        // time is not counted, the popup moves off-screen, and helprun keeps it
                        // from returning on reload.
                        if (helppopup.GetScreenRect().Contains(Input.mousePosition)) {
                            gamePaused = false;
                            timer = 0;
                            startTime = (int)Time.time;
                            GameManager.help.gameObject.SetActive(false);
                            GameManager.obj.arrowAnim();
                            helppopup.transform.position = new Vector3(-5.19f, 0.16f, 10);
                            helprun = true;
                            bgs.playBGSound();
                        }
                    }
                }

                //closing the pause Screen
                if (closebtn.enabled && closebtn.GetScreenRect().Contains(Input.mousePosition)) {
                    hidePauseScreen();
                }

                //going back to home screen
                if (homebtn.enabled) {
                    if (homebtn.GetScreenRect().Contains(Input.mousePosition)) {
                        // Restores the volume that showPauseScreen muted, following the mute
                        // setting.
                        Application.LoadLevel("menupage");
                        if (mute) {
                            AudioListener.volume = 0;
                        } else {
                            AudioListener.volume = 1;
                        }
                    }
                }

                //resetting the level
                if (resetbtn.enabled) {
                    if (resetbtn.GetScreenRect().Contains(Input.mousePosition)) {
                        // Levels 4, 8 and 12, which StatusCheck completes by elapsed time, are not
                        // reloaded from here.
                        if ((leveltoload != 4) && (leveltoload != 8) && (leveltoload != 12)) {
                            Application.LoadLevel("level" + leveltoload);
                            if (mute) {
                                AudioListener.volume = 0;
                            } else {
                                AudioListener.volume = 1;
                            }
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Acts only on the bonus level. When StatusCheck has set LEVELCOMPLETE, it clears the flag,
    /// plays the completion sound and stops the music and beeping; other levels play that sound at
    /// the next reload in throwArrow.
    /// </summary>
    private void checklevelfail() {
        if (bonuslevel) {
            if (LEVELCOMPLETE) {
                LEVELCOMPLETE = false;
                sc.levelcompletesoundd();
                bgs.StopBGSound();
                beepcontrol.obj.stopBeepSound();
            }
        }

    }

    //to control the direction of the aiming
    private void ScrollMe() {
        if (arrowReady && Time.timeScale > 0) {
            if (Input.GetAxis("Mouse X") > 0.1f || Input.GetAxis("Mouse X") < -0.1f) {
                firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                if (count == 0) {
                    checkPressPos = firstPressPos;
                    count = 1;
                }
                if (firstPressPos.x >= checkPressPos.x + 5 && Input.GetAxis("Mouse X") > 0.1f) {
                    // Scales about the world origin, so the step grows with distance from it; for
                    // example, z 10 becomes 12.
                    LookAts.position = LookAts.position * 1.2f;
                }

                if (firstPressPos.x <= checkPressPos.x - 5 && Input.GetAxis("Mouse X") < -0.1f) {
                    LookAts.Translate(Vector3.forward * .2f);
                }
            }
            if (Input.GetAxis("Mouse Y") > 0.1f || Input.GetAxis("Mouse Y") < -0.1f) {
                if (firstPressPos.y >= checkPressPos.y + 5 && Input.GetAxis("Mouse Y") > 0.1f) {
                    LookAts.Translate(Vector3.up * .2f);
                }

                if (firstPressPos.y <= checkPressPos.y - 5 && Input.GetAxis("Mouse Y") < -0.1f) {
                    LookAts.Translate(Vector3.up * -.3f);
                }
            }
            // Releasing clears the anchor so the next drag sets a fresh one.
            if (Input.GetMouseButtonUp(0)) {
                count = 0;
            }
        }
    }

    /// <summary>
    /// Keeps LookAts within 20 units of its starting z and snaps x back to the start whenever it
    /// clamps. For example, with a start z of 5, a z of 27 becomes 25.
    /// </summary>
    private void RestrictBound() {
        if (LookAts.position.z > pos.z + 20) {
            LookAts.position = new Vector3(pos.x,LookAts.position.y, pos.z + 20);
        }

        if (LookAts.position.z < pos.z - 20) {
            LookAts.position = new Vector3(pos.x,LookAts.position.y, pos.z - 20);
        }
    }
    
    //to control the direction of the aiming
    private void directionController() {

        // A click while the bow is in the hand-down state skips the rest of the reload wait, so
        // throwArrow reloads on this frame.
        if (Input.GetMouseButtonDown(0)) {
            if (handAnim.GetCurrentAnimatorStateInfo(0).nameHash == handdownHash) {
                nextCounter = 0;
            }
        }
            // Everything below, including the aim easing and the camera turn, runs only while an
            // arrow is ready and the level has not failed.
            if (arrowReady && !levelFail) {
                if (Input.GetMouseButtonDown(0)) {
                    Debug.Log("Clicked");
                    // Presses on the pause button or after the level has ended do not start a
                    // draw.
                    if (!pauseButton.GetScreenRect().Contains(Input.mousePosition) && !LEVELCOMPLETE && !LEVELFAIL) {
                        scroller = true;
                        init = Input.mousePosition;
                        handAnim.SetBool("handUp", true);
                        handAnim.SetBool("wrongShoot", false);
                        sc.bowpull();
                        if (nextCounter > 0) {
                            nextCounter = 0;
                        }
                    }
                }

                // && binds tighter than ||, so in normal mode any release counts, while in classic
                // mode a release counts only when the next-level button sits beyond x 0.8.
                if (Input.GetMouseButtonUp(0) && !MenuManager.classicMode || (Input.GetMouseButtonUp(0) && MenuManager.classicMode && nextBtn.transform.position.x > 0.8f)) {
                    Debug.Log("Release");
                    scroller = false;
                    finalpos = mainAim.transform.position;

                    // The shot fires only if the bow animation has reached its drawn, shaking
                    // state; releasing earlier plays the wrong-shoot animation instead.
                    if (handAnim.GetCurrentAnimatorStateInfo(0).nameHash == readyArrowHash) {
                        arrow.SetActive(false);

                        // Aims from the held arrow toward the target point and normalizes the
                        // result, so bowStrength alone sets the force.
                        Vector3 dir = targetObject.transform.position - arrow.transform.position;
                        dir.Normalize();

                        // Loading the prefab by name gives the clone the name arr(Clone), which
                        // GarbageCollision and CheckLevelFail look for.
                        shootArrow = Instantiate(Resources.Load("arr")) as GameObject;
                        // Invoke calls the method by its exact name, so renaming CheckLevelFail
                        // silently stops the check that runs 2.5 seconds after each shot.
                        Invoke("CheckLevelFail", 2.5f);

                        // The clone takes the held arrow's pose before the force is applied.
                        shootArrow.rigidbody.isKinematic = false;
                        shootArrow.transform.position = arrow.transform.position;
                        shootArrow.transform.rotation = arrow.transform.rotation;


                        shootArrow.rigidbody.AddForce(dir * bowStrength);
                        Arrows.Add(shootArrow);
                        // Blocks new draws and starts the 150-frame reload countdown in
                        // throwArrow.
                        arrowReady = false;
                        nextCounter = 150;
                        releasedArrow = true;
                        handAnim.SetBool("handUp", false);
                        handAnim.SetBool("handDown", true);
                        handAnim.SetBool("makeReady", false);
                        sc.bowreleasee();
                    } else {
                        handAnim.SetBool("wrongShoot", true);
                        handAnim.SetBool("handUp", false);
                        handAnim.SetBool("handDown", false);
                        soundcontroller.bowBool = true;
                    }
                }

            // Each frame's mouse movement moves the target; for example, 100 pixels right and 40
            // up add 0.2 to y and 0.5 times valSign to z.
            if (scroller) {
                diff = Input.mousePosition - init;
                init = Input.mousePosition;
                float val = diff.y * 0.005f;
                finalpos += new Vector3(0, val, diff.x * 0.005f * valSign);
             }
           // Closes 10% of the remaining gap each frame, so after 10 frames about 35% of the
           // distance is left (0.9^10 ≈ 0.35).
           mainAim.transform.position += (finalpos - mainAim.transform.position) * 0.1f;
           Camera.main.transform.LookAt(mainAim.transform);
        }

    }

    /// <summary>
    /// Runs 2.5 seconds after a shot. It removes one arrow clone if one is found; when no arrows
    /// remain, it locks input through levelFail, stops the music and beeping, and reports the
    /// failure through lf 1.5 seconds later.
    /// </summary>
    private void CheckLevelFail() {
       
        if (GameObject.Find("arr(Clone)")) {
            Destroy(GameObject.Find("arr(Clone)"));
            Debug.Log("Check LevelFail");
        }
        if (totalArrows <= 0) {
            levelFail = true;
            sc.levelfailsoundd();
            bgs.StopBGSound();
            beepcontrol.obj.stopBeepSound();
            Invoke("lf", 1.5f);
        }
    } 
    private void lf() {
      
            // SendMessage calls LevelFail by name on the components of the GameManager object.
            GameObject.Find("GameManager").SendMessage("LevelFail");
    }

    private void restrictBoundaries(int left, int right, int top, int bottm) {
        temp.x = mainAim.transform.position.x;
        temp.y = mainAim.transform.position.y;
        temp.z = mainAim.transform.position.z;

        if (temp.x < mainAim.transform.position.x + left) {
            temp.x = mainAim.transform.position.x + left;
            finalpos = mainAim.transform.position;
        }
        if (temp.x > mainAim.transform.position.x + right) {
            temp.x = mainAim.transform.position.x + right;
            finalpos = mainAim.transform.position;
        }
        if (temp.y > mainAim.transform.position.y + top) {
            temp.y = mainAim.transform.position.y + top;
            finalpos = mainAim.transform.position;
        }
        if (temp.y < mainAim.transform.position.y + bottm) {
            temp.y = mainAim.transform.position.y + bottm;
            finalpos = mainAim.transform.position;
        }

        mainAim.transform.position = temp;
    }

    //check and destroying arrow
    private void PointArrowDirection() {
        for (int i = 0; i < Arrows.Count; i++) {
            if (Arrows[i] != null && Arrows[i].rigidbody != null) {
                Arrows[i].transform.forward = Vector3.Slerp(Arrows[i].transform.forward, Arrows[i].rigidbody.velocity.normalized, Time.deltaTime);
            }
        }
        // Only the oldest arrow is removed per frame, so once a second shot is tracked, the first
        // arrow is destroyed.
        if (Arrows.Count > 1) {
            GameObject arc = Arrows[0];
            Arrows.RemoveAt(0);
            DestroyObject(arc);
        }
    }

    //if the arrow is to be thrown, update and resets necessary elements
    private void throwArrow() {
        if (!arrowReady && totalArrows > 0) {
            nextCounter--;
            if (nextCounter <= 0) {
                
                arrow.SetActive(totalArrows > 1);
                arrowReady = totalArrows > 1;

                releasedArrow = false;

                Camera.main.transform.position = cameraPos;
                Camera.main.transform.LookAt(mainAim.transform);

                shootArrow = null;
                handAnim.SetBool("makeReady", true);
                handAnim.SetBool("handDown", false);
                totalArrows--;
                // Non-bonus levels play the completion sound here, once per reload while
                // LEVELCOMPLETE is set.
                if (!bonuslevel && LEVELCOMPLETE) {
                    sc.levelcompletesoundd();
                    bgs.StopBGSound();
                    beepcontrol.obj.stopBeepSound();
                }
            }
        }
    }

    //update timer
    private void displayTime() {
        // Adds the whole seconds crossed since the last update; for example, startTime 12 and
        // Time.time 13.4 add 1. Resetting startTime on resume keeps paused time out of timer.
        timer += (int)Time.time - startTime;
        startTime = (int)Time.time;
        // For example, 50 seconds allowed with a timer of 42 leaves 8, which falls in the 1 to 10
        // range that starts the beep; at 0 or below the beep stops.
        revtime = time_to_complete - timer;
        timertext.text = revtime.ToString();
        if (revtime <= 10 && revtime > 0) {
            beepcontrol.obj.startBeepSound();
        }
        if (revtime <= 0) {
            beepcontrol.obj.stopBeepSound();
        }
        arrowcount.text = totalArrows.ToString();
    }

    /// <summary>
    /// Mutes all audio and shows the pause menu. Only gamePaused stops gameplay here, while
    /// hidePauseScreen also sets Time.timeScale back to 1.
    /// </summary>
    private void showPauseScreen() {
        AudioListener.volume = 0;
        pauseScreenBg.enabled = true;
        gamePaused = true;
        pauseButton.enabled = false;
        homebtn.enabled = true;
        homebtn.transform.position = new Vector3(0.29f, 0.35f, 3);
        resetbtn.enabled = true;
        moregamesbtn.enabled = true;
        closebtn.enabled = true;
        Color col = blackbg.color;
        col.a = 0.5f;
        blackbg.color = col;
    }

    /// <summary>
    /// Reverses showPauseScreen, resets startTime so the paused span is not added to timer, and
    /// restores the volume from the mute flag.
    /// </summary>
    private void hidePauseScreen() {
        pauseScreenBg.enabled = false;
        gamePaused = false;
        pauseButton.enabled = true;
        startTime = (int)Time.time;
        homebtn.enabled = false;
        resetbtn.enabled = false;
        moregamesbtn.enabled = false;
        closebtn.enabled = false;
        Color col = blackbg.color;
        col.a = 0.0f;
        blackbg.color = col;
        Time.timeScale = 1;
        GameManager.obj.pauseObj.SetActive(false);
        if (mute) {
            AudioListener.volume = 0;
        } else {
            AudioListener.volume = 1;
        }
    }
}
