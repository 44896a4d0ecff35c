/*
 * Offers a travel menu to the other two of three village scenes while a character with an hrAction
 * component stands inside this object's trigger. OnTriggerEnter reads saved progress from
 * PlayerPrefs ("count" and "story") to set which destinations are unlocked, starts a fade through
 * guiFadeInOut and sets insideBool. While insideBool is true, OnGUI draws a box with two buttons:
 * an unlocked village travels, and a locked one shows "???" and only plays a click sound. A chosen
 * destination is stored in nextDungeon and handed to the LoadMenu coroutine, which flags the
 * inventory, fader and minimap, records the current scene, waits two seconds and loads the new
 * scene. Leaving the trigger fades back and hides the menu.
 */
using UnityEngine;
using System.Collections;

public class bgDoorNext3 : MonoBehaviour {
    
    /// <summary>
    /// Gates the whole menu in OnGUI. It is set in OnTriggerEnter and cleared on exit, on any
    /// travel click, and once more at the end of LoadMenu.
    /// </summary>
    bool insideBool;
    /// <summary>
    /// The three unlock flags are set false only in Start and otherwise only ever set true. Once a
    /// destination is unlocked it stays unlocked for this component's lifetime, even if the saved
    /// progress values drop later.
    /// </summary>
    bool karonBool;
    bool cristalBool;
    bool holyBool;
    /// <summary>
    /// Scene name passed to Application.LoadLevel at the end of LoadMenu. Each button writes it
    /// before starting the coroutine, so the coroutine always loads the last destination chosen.
    /// </summary>
    string nextDungeon;

    /// <summary>
    /// Read once in Start. 1 selects the itemInformKor strings and 2 selects itemInformJpn. Any
    /// other value, including 0 when the key was never saved, falls through to the English
    /// literals.
    /// </summary>
    int lang;

    guiFadeInOut _fadeScript;
    hrMouse _mouseScript;
    SleekInventory _sleek;
    /// <summary>
    /// Unlike the other references, this is looked up only inside LoadMenu, when travel actually
    /// starts.
    /// </summary>
    camMinimap _minimapScript;

    /// <summary>
    /// Resolves the inventory, fader and mouse components by hierarchy path, so "Player/Inventory",
    /// "DungeonSet" and "Player/Mouse" must exist when Start runs. OnGUI and the trigger callbacks
    /// dereference these references without checks.
    /// </summary>
    void Start() {
        lang = PlayerPrefs.GetInt("language");
        insideBool = false;
        karonBool = false;
        cristalBool = false;
        holyBool = false;
        _sleek = GameObject.Find("Player/Inventory").GetComponent<SleekInventory>();
        _fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
        _mouseScript = GameObject.Find("Player/Mouse").GetComponent<hrMouse>();
    }

    void OnTriggerEnter(Collider col) {
        // Only colliders whose GameObject carries an hrAction component open the menu; anything
        // else entering the trigger is ignored.
        if (col.gameObject.GetComponent<hrAction>()) {
            // The two "count" branches are exact complements. Below 20, unlocking depends on the
            // current scene and "story"; at 20 or more, every village is unlocked regardless of
            // story.
            if (PlayerPrefs.GetInt("count") < 20) {
                // In each village, the first other village in button order unlocks at story 17 and
                // the second at story 33. Below 17 nothing unlocks. Example: in Karon Village with
                // story 20, only cristalBool becomes true, so Holy Village shows "???". At story
                // 40 both become true. A scene not named here unlocks nothing.
                if (Application.loadedLevelName == "Karon Village") {
                    if (PlayerPrefs.GetInt("story") >= 17 && PlayerPrefs.GetInt("story") < 33) {
                        cristalBool = true;
                    } else if (PlayerPrefs.GetInt("story") >= 33) {
                        cristalBool = true;
                        holyBool = true;
                    }
                } else if (Application.loadedLevelName == "Cristal Village") {
                    if (PlayerPrefs.GetInt("story") >= 17 && PlayerPrefs.GetInt("story") < 33) {
                        karonBool = true;
                    } else if (PlayerPrefs.GetInt("story") >= 33) {
                        karonBool = true;
                        holyBool = true;
                    }
                } else if (Application.loadedLevelName == "Holy Village") {
                    if (PlayerPrefs.GetInt("story") >= 17 && PlayerPrefs.GetInt("story") < 33) {
                        karonBool = true;
                    } else if (PlayerPrefs.GetInt("story") >= 33) {
                        karonBool = true;
                        cristalBool = true;
                    }
                }
            } else if (PlayerPrefs.GetInt("count") >= 20) {
                karonBool = true;
                cristalBool = true;
                holyBool = true;
            }
            // The menu opens with fadeSpeed 0.2 and fadeOutSave. The exit path and every travel
            // click instead use 0.5 with fadeInSave, so these calls must stay paired with their
            // speeds.
            _fadeScript.fadeSpeed = 0.2f;
            _fadeScript.fadeOutSave();
            // The flag is set after the unlock checks, so the first OnGUI pass already sees the
            // final unlock state.
            insideBool = true;
        }
    }

    /// <summary>
    /// Mirrors OnTriggerEnter for the same hrAction filter: it restores the fade and hides the
    /// menu. It leaves the unlock flags untouched.
    /// </summary>
    void OnTriggerExit(Collider col) {
        if (col.gameObject.GetComponent<hrAction>()) {
            _fadeScript.fadeSpeed = 0.5f;
            _fadeScript.fadeInSave();
            insideBool = false;
        }
    }

    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event, so all work below repeats
    /// on each call. Nothing is drawn when camMinimap.miniBool is false, when guiBtAction.gameStop
    /// is true, or while _mouseScript.mouseInt is above zero.
    /// </summary>
    void OnGUI() {
        if (!camMinimap.miniBool || guiBtAction.gameStop || _mouseScript.mouseInt > 0) {
            return;
        }

        if (insideBool) {
            // The skin is loaded and its font sizes rewritten on every OnGUI call while the menu
            // is open. The changes go to the loaded skin itself, including customStyles 4 through
            // 7, so other users of that skin also see them.
            GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
            GUI.depth = -1;
            GUIStyle labelSkin = GUI.skin.label;
            // Font size follows screen width at 2%, truncated to an int. For example, a
            // 1920-pixel-wide screen gives 38.4, which becomes 38.
            int fontSize = (int)(Screen.width * 0.02f);
            GUI.skin.customStyles[7].fontSize = fontSize;
            GUI.skin.customStyles[6].fontSize = fontSize;
            GUI.skin.customStyles[5].fontSize = fontSize;
            GUI.skin.customStyles[4].fontSize = fontSize;
            GUI.skin.button.fontSize = fontSize;
            GUI.skin.box.fontSize = fontSize; 
            labelSkin.fontSize = fontSize;

            // Overrides the -1 assigned above before any control is drawn, so 100 is the depth in
            // effect for the box and buttons.
            GUI.depth = 100;
            // All three language blocks share one layout and differ only in text source. In every
            // block the first button slot (y 0.535) and second slot (y 0.6) hold, per scene: Karon
            // gets Cristal then Holy, Cristal gets Karon then Holy, and Holy gets Karon then
            // Cristal.
            if (lang == 1) {
                if (Application.loadedLevelName == "Karon Village") {
                // The box spans 35% to 70% of screen height, and both button slots sit inside it.
                // On a 1080-pixel-tall screen the box runs from 378 to 756, the first button from
                // about 578 to 643, and the second from 648 to about 713. The padding newlines
                // keep the header text near the top, clear of the buttons.
                GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.35f), "\n\n" + _sleek.itemInformKor[84] + "\n\n\n\n\n\n");
                    if (cristalBool) {
                        // In these tables, entry 73 labels the Cristal Village button, 80 the Holy
                        // Village button and 68 the Karon Village button. These are the same slots
                        // that the English block fills with the literal scene names.
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformKor[73])) {
                            // Clearing insideBool removes the menu on the next OnGUI pass, which
                            // also prevents a second click from starting another LoadMenu.
                            // nextDungeon has to be assigned before the coroutine reaches its
                            // final line.
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Cristal Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        // A locked destination still draws a clickable button so the layout stays
                        // fixed. Clicking it only plays the inventory's click sound and changes no
                        // state.
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                    if (holyBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformKor[80])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Holy Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                } else if (Application.loadedLevelName == "Cristal Village") {
                    // Same box and header as the Karon branch. Only the destination buttons
                    // beneath it differ.
                    GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.35f), "\n\n" + _sleek.itemInformKor[84] + "\n\n\n\n\n\n");
                    if (karonBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformKor[68])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Karon Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                    if (holyBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformKor[80])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Holy Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                } else if (Application.loadedLevelName == "Holy Village") {
                    // Holy Village offers Karon in the first slot and Cristal in the second, the
                    // reverse order from the Karon Village screen.
                    GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.35f), "\n\n" + _sleek.itemInformKor[84] + "\n\n\n\n\n\n");
                    if (karonBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformKor[68])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Karon Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                    if (cristalBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformKor[73])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Cristal Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                }
            } else if (lang == 2) {
                if (Application.loadedLevelName == "Karon Village") {
                GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.35f), "\n\n" + _sleek.itemInformJpn[84] + "\n\n\n\n\n\n");
                    if (cristalBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformJpn[73])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Cristal Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                    if (holyBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformJpn[80])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Holy Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                } else if (Application.loadedLevelName == "Cristal Village") {
                    GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.35f), "\n\n" + _sleek.itemInformJpn[84] + "\n\n\n\n\n\n");
                    if (karonBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformJpn[68])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Karon Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                    if (holyBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformJpn[80])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Holy Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                } else if (Application.loadedLevelName == "Holy Village") {
                    GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.35f), "\n\n" + _sleek.itemInformJpn[84] + "\n\n\n\n\n\n");
                    if (karonBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformJpn[68])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Karon Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                    if (cristalBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), _sleek.itemInformJpn[73])) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Cristal Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                }
            } else {
                if (Application.loadedLevelName == "Karon Village") {
                // Unlike the localized blocks, the header is a literal here rather than table
                // entry 84.
                GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.35f), "\n\nDo you want to go to the\n\n\n\n\n\n");
                    if (cristalBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "Cristal Village")) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Cristal Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                    if (holyBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "Holy Village")) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Holy Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                } else if (Application.loadedLevelName == "Cristal Village") {
                    GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.35f), "\n\nDo you want to go to the\n\n\n\n\n\n");
                    if (karonBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "Karon Village")) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Karon Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                    if (holyBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "Holy Village")) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Holy Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                } else if (Application.loadedLevelName == "Holy Village") {
                    GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.35f), "\n\nDo you want to go to the\n\n\n\n\n\n");
                    if (karonBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "Karon Village")) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Karon Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.535f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                    if (cristalBool) {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "Cristal Village")) {
                            _fadeScript.fadeSpeed = 0.5f;
                            _fadeScript.fadeInSave();
                            insideBool = false;
                            nextDungeon = "Cristal Village";
                            StartCoroutine(LoadMenu());
                        }
                    } else {
                        if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.6f, Screen.width * 0.28f, Screen.height * 0.06f), "???")) {
                            _sleek.GetClickSound();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs the scene change started by a button. Its first steps run right away in the same frame:
    /// it sets the inventory's static initiate to 100, sets the fader's loadStop flag, saves the
    /// current scene name under "preDungeon" in PlayerPrefs, and sets the minimap's exitBoolFin. It
    /// then waits before fading and loading.
    /// </summary>
    IEnumerator LoadMenu() {
        SleekInventory.initiate = 100;
        _fadeScript.loadStop = true;
        PlayerPrefs.SetString("preDungeon", Application.loadedLevelName);

        // "Player/MapCamera" must exist when travel starts, because the result is used without a
        // null check.
        _minimapScript = GameObject.Find("Player/MapCamera").GetComponent<camMinimap>();
        _minimapScript.exitBoolFin = true;

        // The two waits total 2 seconds of scaled game time: 0.5 s before fadeOut starts and 1.5 s
        // after it, before the load.
        yield return new WaitForSeconds(0.5f);
        _fadeScript.fadeOut();
        yield return new WaitForSeconds(1.5f);
        // Re-entering the trigger during the wait would set insideBool true again, so it is
        // cleared once more here to keep the menu hidden up to the scene change.
        insideBool = false;
        Application.LoadLevel(nextDungeon);
    }
}
