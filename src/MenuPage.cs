/*
 * Finds the menu's scene objects by name on start, then slides them into place with staggered
 * iTween moves and schedules MenuAds. Each left click casts a ray from the main camera, and the
 * name of the hit transform picks a scene to load, setting MenuManager.classicMode first for the
 * two play options.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour {
    GameObject title;
    GameObject start;
    GameObject classicmode;
    GameObject achiv;
    GameObject lb;
    GameObject mg;
    GameObject store;
    GameObject settings;
    GameObject cha;
    GameObject pices;


    GameObject apple;
    GameObject arrow;
    /// <summary>
    /// Static, so the count survives scene loads; it rises by one each time menutween runs.
    /// </summary>
    public static int showedtimes=0;

    Ray ray;
    RaycastHit hit;
    // Use this for initialization
    void Start () {
        // These lookups must finish before menutween, since the tweens move these references.
        apple = GameObject.Find("apple");
        arrow = GameObject.Find("arrow");
        title = GameObject.Find("title");
        start = GameObject.Find("start");
        classicmode = GameObject.Find("classicmode");
        achiv = GameObject.Find("achive");
        lb = GameObject.Find("lb");
        mg = GameObject.Find("mg");
        store = GameObject.Find("store");
        settings = GameObject.Find("settings");
        cha = GameObject.Find("cha");
        menutween();
    }
    /// <summary>
    /// Each move lasts 0.1 s after its own delay, so the title lands at 0.2 s, store at 0.43 s, and
    /// apple and arrow together at 0.8 s.
    /// </summary>
    void menutween() {
        showedtimes++;

        iTween.MoveTo(title, iTween.Hash("x", 11.89121, "time", 0.1, "delay", 0.1));
        iTween.MoveTo(start, iTween.Hash("x", 25.4353, "time", 0.1, "delay", 0.12));
        iTween.MoveTo(classicmode, iTween.Hash("x", 20.34493, "time", 0.1, "delay", 0.13));
        iTween.MoveTo(achiv, iTween.Hash("x", 12.14371, "time", 0.1, "delay", 0.3));
        iTween.MoveTo(lb, iTween.Hash("x", 17.61899, "time", 0.1, "delay", 0.31));
        iTween.MoveTo(mg, iTween.Hash("x", 23.15742, "time", 0.1, "delay", 0.32));
        iTween.MoveTo(store, iTween.Hash("x", 28.86703, "time", 0.1, "delay", 0.33));
        iTween.MoveTo(apple, iTween.Hash("y", 14.79378, "time", 0.1, "delay", 0.7));
        // When the arrow's move ends, iTween calls effectfun on this object by name.
        iTween.MoveTo(arrow, iTween.Hash("x", -2.671202, "y", 16.015130, "time", 0.1, "delay", 0.7, "onComplete", "effectfun", "onCompleteTarget", this.gameObject));
        // Runs by name at 0.6 s, before apple and arrow start moving.
        Invoke("MenuAds", 0.6f);
    }
    void MenuAds()
    {
        Debug.Log("Add Showing In Menu");

    }
    void effectfun() {
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
            clickcontrol(Input.mousePosition);
    }
    void clickcontrol(Vector2 pos)
    {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Only the nearest collider along the ray is checked, so only objects with colliders can
        // be clicked.
        if (Physics.Raycast(ray, out hit))
        {

            if (hit.transform.name == "start")
            {

                // Set before the load so the next scene can read it.
                MenuManager.classicMode = false;
                Application.LoadLevel("selectlevel_ram");

            }
            if (hit.transform.name == "classicmode")
            {
                MenuManager.classicMode = true;
				Application.LoadLevel("classicmode");

            }
            if (hit.transform.name == "settings")
            {
                Application.LoadLevel("settingsnew");
            }
            if (hit.transform.name == "achiv")
            {

            }
            if (hit.transform.name == "lb")
            {

            }
            if (hit.transform.name == "mg")
            {

            }
            if (hit.transform.name == "store")
            {

                Application.LoadLevel("storenew");
            }
          

        }
    }
}
