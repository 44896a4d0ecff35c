/*
 * Shows a confirmation dialog when an object carrying hrAction walks into this door's trigger, and
 * loads the scene named by nextDungeon if the player accepts and has enough story progress for the
 * current scene. Start reads the language from PlayerPrefs once and builds a localized label for
 * the destination from string tables held on the player's SleekInventory. The trigger callbacks
 * open and close the dialog through insideBool and drive the shared fade component. OnGUI draws
 * the prompt and its buttons on every GUI pass while insideBool is set. A Yes click either
 * switches to a save-required notice through saveBool or starts the LoadMenu coroutine, which
 * fades out, records the scene being left and requests the asynchronous load.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Depends on Unity's trigger callbacks, so this GameObject needs a collider marked as trigger, and
/// one of the two colliding objects needs a Rigidbody for OnTriggerEnter and OnTriggerExit to fire.
/// </summary>
public class bgDoorPre : MonoBehaviour
{
    /// <summary>
    /// True while the dialog should be drawn. It is set on entering the trigger and cleared on
    /// exit, on No, and just before a level load starts. It is public, so the Inspector and other
    /// scripts can read or set it.
    /// </summary>
    public bool insideBool;
    /// <summary>
    /// When true, OnGUI replaces the question and its buttons with the save-required notice. Only a
    /// Yes click that fails the story check sets it, and both trigger callbacks reset it to false,
    /// so the notice stays until the player leaves the trigger.
    /// </summary>
    bool saveBool;
    /// <summary>
    /// Scene to load on Yes, set per door. Start matches it against a fixed list of names to build
    /// the localized label. The English dialog shows it as written.
    /// </summary>
    public string nextDungeon;

    /// <summary>
    /// Filled only in Start. The label for the language not in use stays null, and OnGUI never
    /// reads it.
    /// </summary>
    string dungeonKor;
    string dungeonJpn;

    /// <summary>
    /// Read once in Start. A value of 1 selects the Korean tables and 2 the Japanese ones. Anything
    /// else, including the default 0 that PlayerPrefs returns when the key is unset, uses English
    /// text.
    /// </summary>
    int lang;

    /// <summary>
    /// Fade component on the DungeonSet object. Each fade call here is preceded by a fadeSpeed
    /// assignment, so the speed always matches the call that follows.
    /// </summary>
    guiFadeInOut _fadeScript;

    /// <summary>
    /// Holds the localized string tables, read at fixed positions: 24, 25, 65 to 86, and 89.
    /// </summary>
    SleekInventory _sleek;

    /// <summary>
    /// Looked up only inside LoadMenu, not in Start.
    /// </summary>
    camMinimap _minimapScript;


	/// <summary>
	/// Both components are found by hierarchy path. Player/Inventory and DungeonSet must therefore
	/// exist when this door starts, or GetComponent on the null result throws. The label is
	/// computed only once, so a later change to the language or to nextDungeon does not update the
	/// text.
	/// </summary>
	void Start ()
    {       
        lang = PlayerPrefs.GetInt ("language");

        _sleek = GameObject.Find ("Player/Inventory").GetComponent<SleekInventory>();
        _fadeScript = GameObject.Find( "DungeonSet" ).GetComponent<guiFadeInOut>();

        if ( lang == 1 )
        {
            // Floor names are built from the base name, a space and the floor digit, followed by
            // entry 65. For example, "Karon Palace 2nd" gives itemInformKor[69] + " 2" +
            // itemInformKor[65]. Single areas such as "Wood of Witch" use one entry alone (67).
            // The spaced, single-underscore and double-underscore witch dungeon spellings all
            // share index 66, so "Dungeon of Witch_4th", "Dungeon of Witch 4th" and "Dungeon of
            // Witch__4th" give the same label. An unlisted name leaves the label empty, and the
            // dialog then shows "----".
            if( nextDungeon == "Dungeon of Witch_4th" )
                dungeonKor = _sleek.itemInformKor[66] + " 4" + _sleek.itemInformKor[65];
          
            else if( nextDungeon == "Dungeon of Witch 4th" )
                dungeonKor = _sleek.itemInformKor[66] + " 4" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Dungeon of Witch 3rd" )
                dungeonKor = _sleek.itemInformKor[66] + " 3" + _sleek.itemInformKor[65];
            
            else if( nextDungeon == "Dungeon of Witch 2nd" )
                dungeonKor = _sleek.itemInformKor[66] + " 2" + _sleek.itemInformKor[65];
            
            else if( nextDungeon == "Dungeon of Witch 1st" )
                dungeonKor = _sleek.itemInformKor[66] + " 1" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Wood of Witch" )
                dungeonKor = _sleek.itemInformKor[67];

            else if( nextDungeon == "Karon Village" )
                dungeonKor = _sleek.itemInformKor[68];

            else if( nextDungeon == "Karon Palace 1st" )
                dungeonKor = _sleek.itemInformKor[69] + " 1" + _sleek.itemInformKor[65];
            
            else if( nextDungeon == "Karon Palace 2nd" )
                dungeonKor = _sleek.itemInformKor[69] + " 2" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Karon Palace 3rd" )
                dungeonKor = _sleek.itemInformKor[69] + " 3" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Karon Palace 4th" )
                dungeonKor = _sleek.itemInformKor[69] + " 4" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Forgotten Cemetery" )
                dungeonKor = _sleek.itemInformKor[70];

            else if( nextDungeon == "Underground Cemetery 1st" )
                dungeonKor = _sleek.itemInformKor[71] + " 1" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Underground Cemetery 2nd" )
                dungeonKor = _sleek.itemInformKor[71] + " 2" + _sleek.itemInformKor[65];
            
            else if( nextDungeon == "Underground Cemetery 3rd" )
                dungeonKor = _sleek.itemInformKor[71] + " 3" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Underground Cemetery 4th" )
                dungeonKor = _sleek.itemInformKor[71] + " 4" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Land of Ice" )
                dungeonKor = _sleek.itemInformKor[72];

            else if( nextDungeon == "Cristal Village" )
                dungeonKor = _sleek.itemInformKor[73];

            else if( nextDungeon == "Cristal Palace 1st" )
                dungeonKor = _sleek.itemInformKor[74] + " 1" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Cristal Palace 2nd" )
                dungeonKor = _sleek.itemInformKor[74] + " 2" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Cristal Palace 3rd" )
                dungeonKor = _sleek.itemInformKor[74] + " 3" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Cristal Palace 4th" )
                dungeonKor = _sleek.itemInformKor[74] + " 4" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Swamp of Witch" )
                dungeonKor = _sleek.itemInformKor[75];

            else if( nextDungeon == "Tower of Witch 1st" )
                dungeonKor = _sleek.itemInformKor[76] + " 1" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Tower of Witch 2nd" )
                dungeonKor = _sleek.itemInformKor[76] + " 2" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Tower of Witch 3rd" )
                dungeonKor = _sleek.itemInformKor[76] + " 3" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Tower of Witch 4th" )
                dungeonKor = _sleek.itemInformKor[76] + " 4" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Plain of Death" )
                dungeonKor = _sleek.itemInformKor[77];

            else if( nextDungeon == "Tower of Death 1st" )
                dungeonKor = _sleek.itemInformKor[78] + " 1" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Tower of Death 2nd" )
                dungeonKor = _sleek.itemInformKor[78] + " 2" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Tower of Death 3rd" )
                dungeonKor = _sleek.itemInformKor[78] + " 3" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Tower of Death 4th" )
                dungeonKor = _sleek.itemInformKor[78] + " 4" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Holy Road" )
                dungeonKor = _sleek.itemInformKor[79];

            else if( nextDungeon == "Holy Village" )
                dungeonKor = _sleek.itemInformKor[80];

            else if( nextDungeon == "Holy Castle 1st" )
                dungeonKor = _sleek.itemInformKor[81] + " 1" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Holy Castle 2nd" )
                dungeonKor = _sleek.itemInformKor[81] + " 2" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Holy Castle 3rd" )
                dungeonKor = _sleek.itemInformKor[81] + " 3" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Holy Castle 4th" )
                dungeonKor = _sleek.itemInformKor[81] + " 4" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Floating Mountain" )
                dungeonKor = _sleek.itemInformKor[82];

            else if( nextDungeon == "Floating Tower 1st" )
                dungeonKor = _sleek.itemInformKor[83] + " 1" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Floating Tower 2nd" )
                dungeonKor = _sleek.itemInformKor[83] + " 2" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Floating Tower 3rd" )
                dungeonKor = _sleek.itemInformKor[83] + " 3" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Floating Tower 4th" )
                dungeonKor = _sleek.itemInformKor[83] + " 4" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Dungeon of Witch_1st" )
                dungeonKor = _sleek.itemInformKor[66] + " 1" + _sleek.itemInformKor[65];
            
            else if( nextDungeon == "Dungeon of Witch_2nd" )
                dungeonKor = _sleek.itemInformKor[66] + " 2" + _sleek.itemInformKor[65];
            
            else if( nextDungeon == "Dungeon of Witch_3rd" )
                dungeonKor = _sleek.itemInformKor[66] + " 3" + _sleek.itemInformKor[65];

            else if( nextDungeon == "Dungeon of Witch__4th" )
                dungeonKor = _sleek.itemInformKor[66] + " 4" + _sleek.itemInformKor[65];
            
            else
                dungeonKor = string.Empty;
        }
        else if ( lang == 2 )
        {
            // Uses the same name list and the same indices as the Korean branch, read from
            // itemInformJpn. Any edit to one branch has to be repeated in the other to keep the
            // two languages aligned.
            if( nextDungeon == "Dungeon of Witch_4th" )
                dungeonJpn = _sleek.itemInformJpn[66] + " 4" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Dungeon of Witch 4th" )
                dungeonJpn = _sleek.itemInformJpn[66] + " 4" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Dungeon of Witch 3rd" )
                dungeonJpn = _sleek.itemInformJpn[66] + " 3" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Dungeon of Witch 2nd" )
                dungeonJpn = _sleek.itemInformJpn[66] + " 2" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Dungeon of Witch 1st" )
                dungeonJpn = _sleek.itemInformJpn[66] + " 1" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Wood of Witch" )
                dungeonJpn = _sleek.itemInformJpn[67];
            
            else if( nextDungeon == "Karon Village" )
                dungeonJpn = _sleek.itemInformJpn[68];
            
            else if( nextDungeon == "Karon Palace 1st" )
                dungeonJpn = _sleek.itemInformJpn[69] + " 1" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Karon Palace 2nd" )
                dungeonJpn = _sleek.itemInformJpn[69] + " 2" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Karon Palace 3rd" )
                dungeonJpn = _sleek.itemInformJpn[69] + " 3" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Karon Palace 4th" )
                dungeonJpn = _sleek.itemInformJpn[69] + " 4" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Forgotten Cemetery" )
                dungeonJpn = _sleek.itemInformJpn[70];
            
            else if( nextDungeon == "Underground Cemetery 1st" )
                dungeonJpn = _sleek.itemInformJpn[71] + " 1" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Underground Cemetery 2nd" )
                dungeonJpn = _sleek.itemInformJpn[71] + " 2" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Underground Cemetery 3rd" )
                dungeonJpn = _sleek.itemInformJpn[71] + " 3" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Underground Cemetery 4th" )
                dungeonJpn = _sleek.itemInformJpn[71] + " 4" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Land of Ice" )
                dungeonJpn = _sleek.itemInformJpn[72];
            
            else if( nextDungeon == "Cristal Village" )
                dungeonJpn = _sleek.itemInformJpn[73];
            
            else if( nextDungeon == "Cristal Palace 1st" )
                dungeonJpn = _sleek.itemInformJpn[74] + " 1" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Cristal Palace 2nd" )
                dungeonJpn = _sleek.itemInformJpn[74] + " 2" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Cristal Palace 3rd" )
                dungeonJpn = _sleek.itemInformJpn[74] + " 3" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Cristal Palace 4th" )
                dungeonJpn = _sleek.itemInformJpn[74] + " 4" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Swamp of Witch" )
                dungeonJpn = _sleek.itemInformJpn[75];
            
            else if( nextDungeon == "Tower of Witch 1st" )
                dungeonJpn = _sleek.itemInformJpn[76] + " 1" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Tower of Witch 2nd" )
                dungeonJpn = _sleek.itemInformJpn[76] + " 2" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Tower of Witch 3rd" )
                dungeonJpn = _sleek.itemInformJpn[76] + " 3" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Tower of Witch 4th" )
                dungeonJpn = _sleek.itemInformJpn[76] + " 4" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Plain of Death" )
                dungeonJpn = _sleek.itemInformJpn[77];
            
            else if( nextDungeon == "Tower of Death 1st" )
                dungeonJpn = _sleek.itemInformJpn[78] + " 1" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Tower of Death 2nd" )
                dungeonJpn = _sleek.itemInformJpn[78] + " 2" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Tower of Death 3rd" )
                dungeonJpn = _sleek.itemInformJpn[78] + " 3" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Tower of Death 4th" )
                dungeonJpn = _sleek.itemInformJpn[78] + " 4" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Holy Road" )
                dungeonJpn = _sleek.itemInformJpn[79];
            
            else if( nextDungeon == "Holy Village" )
                dungeonJpn = _sleek.itemInformJpn[80];
            
            else if( nextDungeon == "Holy Castle 1st" )
                dungeonJpn = _sleek.itemInformJpn[81] + " 1" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Holy Castle 2nd" )
                dungeonJpn = _sleek.itemInformJpn[81] + " 2" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Holy Castle 3rd" )
                dungeonJpn = _sleek.itemInformJpn[81] + " 3" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Holy Castle 4th" )
                dungeonJpn = _sleek.itemInformJpn[81] + " 4" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Floating Mountain" )
                dungeonJpn = _sleek.itemInformJpn[82];
            
            else if( nextDungeon == "Floating Tower 1st" )
                dungeonJpn = _sleek.itemInformJpn[83] + " 1" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Floating Tower 2nd" )
                dungeonJpn = _sleek.itemInformJpn[83] + " 2" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Floating Tower 3rd" )
                dungeonJpn = _sleek.itemInformJpn[83] + " 3" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Floating Tower 4th" )
                dungeonJpn = _sleek.itemInformJpn[83] + " 4" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Dungeon of Witch_1st" )
                dungeonJpn = _sleek.itemInformJpn[66] + " 1" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Dungeon of Witch_2nd" )
                dungeonJpn = _sleek.itemInformJpn[66] + " 2" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Dungeon of Witch_3rd" )
                dungeonJpn = _sleek.itemInformJpn[66] + " 3" + _sleek.itemInformJpn[65];
            
            else if( nextDungeon == "Dungeon of Witch__4th" )
                dungeonJpn = _sleek.itemInformJpn[66] + " 4" + _sleek.itemInformJpn[65];
            
            else
                dungeonJpn = string.Empty;
        }
        else
        {
            // Other languages show nextDungeon directly in OnGUI, so neither label is used.
            dungeonKor = dungeonJpn = string.Empty;
        }
	}
    void OnTriggerEnter(Collider col)
    {
        // Reacts only to colliders whose GameObject has an hrAction component. Anything else
        // passing through is ignored.
        if( col.gameObject.GetComponent<hrAction>() )
        {
            // Calls fadeOutSave at a speed of 0.2 as the dialog opens. Exiting fades back at 0.5.
            _fadeScript.fadeSpeed = 0.2f;
            _fadeScript.fadeOutSave();
            // Opening always starts from the question view, which clears any save notice left from
            // an earlier visit.
            insideBool = true;
            saveBool = false;
        }
    }
    void OnTriggerExit(Collider col)
    {        
        // Reverses the enter step: it fades back and closes the dialog, so walking away works the
        // same as pressing No and also dismisses the save notice.
        if( col.gameObject.GetComponent<hrAction>() )
        {
            _fadeScript.fadeSpeed = 0.5f;
            _fadeScript.fadeInSave();
            insideBool = false;
            saveBool = false;
        }
    }
    /// <summary>
    /// Runs on every GUI event, so all drawing and button checks below repeat each frame while
    /// insideBool holds.
    /// </summary>
    void OnGUI ()
    {
        // Draws nothing unless the static camMinimap.miniBool is true and the static
        // guiBtAction.gameStop is false. The dialog state is kept, so the dialog reappears once
        // those flags allow it.
        if (!camMinimap.miniBool) return;
        if (guiBtAction.gameStop) return;        

        if( insideBool )
        {
            // A depth of 100 places this GUI behind OnGUI scripts that use a lower depth.
            GUI.depth = 100;
            // The skin is reloaded from Resources on each pass and assigned as the current GUI
            // skin for the rest of this call.
            GUI.skin = Resources.Load( "skin/sleek_inventory_skin", typeof(GUISkin) ) as GUISkin;
            // GUIStyle is a reference type, so style is the skin's own label style, and each
            // style.fontSize line below sets the label's font size.
            GUIStyle style = GUI.skin.label;
            // Every font size is 2% of the screen width, truncated to an int. A 1920 px width
            // gives 38.4, so 38; a 1280 px width gives 25.6, so 25. Custom styles 4 to 7, button,
            // box and label all get the same size.
            GUI.skin.customStyles[7].fontSize = (int)(Screen.width * 0.02f);
            style.fontSize = (int)(Screen.width * 0.02f);
            GUI.skin.customStyles[6].fontSize = (int)(Screen.width * 0.02f);
            style.fontSize = (int)(Screen.width * 0.02f);
            GUI.skin.customStyles[5].fontSize = (int)(Screen.width * 0.02f);
            style.fontSize = (int)(Screen.width * 0.02f);
            GUI.skin.customStyles[4].fontSize = (int)(Screen.width * 0.02f);
            style.fontSize = (int)(Screen.width * 0.02f);
            GUI.skin.button.fontSize = (int)(Screen.width * 0.02f);
            style.fontSize = (int)(Screen.width * 0.02f);
            GUI.skin.box.fontSize = (int)(Screen.width * 0.02f);
            style.fontSize = (int)(Screen.width * 0.02f);

            // Question view: the prompt box with Yes and No buttons, shown only until saveBool is
            // set.
            if( !saveBool )
            {
                // The box spans 35% to 65% of the screen on both axes. The trailing blank lines
                // leave empty space at its bottom, where the buttons are placed at 57.5% of the
                // height.
                if ( lang == 1 )
                    GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f ), "\n\n" + _sleek.itemInformKor[84] + "\n\n--" + dungeonKor + "--\n\n\n\n");                
                else if ( lang == 2 )
                    GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f ), "\n\n" + _sleek.itemInformJpn[84] + "\n\n--" + dungeonJpn + "--\n\n\n\n");
                else
                    GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f ), "\n\nDo you enter the\n\n--" + nextDungeon + "--\n\n\n\n");


            // The Yes label comes from index 24 of the current language's table. English also
            // reads its table here, unlike the fixed "No" text used further down.
            string yesStr;
            if ( lang == 1 )
                yesStr = _sleek.itemInformKor[24];
            else if ( lang == 2 )
                yesStr = _sleek.itemInformJpn[24];
            else
                yesStr = _sleek.itemInformEng[24];

            // Yes covers 36% to 49.5% of the width, beside No at 50.5% to 64%. Both buttons are 6%
            // of the screen height tall.
            if( GUI.Button( new Rect( Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), yesStr) )
            {   
                // Gate keyed on the scene the player is in now, not on nextDungeon. Each listed
                // scene requires the saved "story" value to reach a minimum, rising by one per
                // entry from 2 for "Dungeon of Witch 3rd" to 46 for "Dungeon of Witch__4th". For
                // example, in "Karon Village" with story 5, 5 < 6 holds, so the notice replaces
                // the buttons; with story 6 the door opens. Scenes not in the list, such as
                // "Dungeon of Witch 4th", have no gate.
                if ( ( Application.loadedLevelName == "Dungeon of Witch 3rd" && PlayerPrefs.GetInt("story") < 2 ) ||
                    ( Application.loadedLevelName == "Dungeon of Witch 2nd" && PlayerPrefs.GetInt("story") < 3 ) ||
                    ( Application.loadedLevelName == "Dungeon of Witch 1st" && PlayerPrefs.GetInt("story") < 4 ) ||
                    ( Application.loadedLevelName == "Wood of Witch" && PlayerPrefs.GetInt("story") < 5 ) ||
                    ( Application.loadedLevelName == "Karon Village" && PlayerPrefs.GetInt("story") < 6 ) ||
                    ( Application.loadedLevelName == "Karon Palace 1st" && PlayerPrefs.GetInt("story") < 7 ) ||
                    ( Application.loadedLevelName == "Karon Palace 2nd" && PlayerPrefs.GetInt("story") < 8 ) ||
                    ( Application.loadedLevelName == "Karon Palace 3rd" && PlayerPrefs.GetInt("story") < 9 ) ||
                    ( Application.loadedLevelName == "Karon Palace 4th" && PlayerPrefs.GetInt("story") < 10 ) ||
                    ( Application.loadedLevelName == "Forgotten Cemetery" && PlayerPrefs.GetInt("story") < 11 ) ||
                    ( Application.loadedLevelName == "Underground Cemetery 1st" && PlayerPrefs.GetInt("story") < 12 ) ||
                    ( Application.loadedLevelName == "Underground Cemetery 2nd" && PlayerPrefs.GetInt("story") < 13 ) ||
                    ( Application.loadedLevelName == "Underground Cemetery 3rd" && PlayerPrefs.GetInt("story") < 14 ) ||
                    ( Application.loadedLevelName == "Underground Cemetery 4th" && PlayerPrefs.GetInt("story") < 15 ) ||
                    ( Application.loadedLevelName == "Land of Ice" & PlayerPrefs.GetInt("story") < 16 ) || 
                    ( Application.loadedLevelName == "Cristal Village" && PlayerPrefs.GetInt("story") < 17 ) ||
                    ( Application.loadedLevelName == "Cristal Palace 1st" && PlayerPrefs.GetInt("story") < 18 ) ||
                    ( Application.loadedLevelName == "Cristal Palace 2nd" && PlayerPrefs.GetInt("story") < 19 ) ||
                    ( Application.loadedLevelName == "Cristal Palace 3rd" && PlayerPrefs.GetInt("story") < 20 ) ||
                    ( Application.loadedLevelName == "Cristal Palace 4th" && PlayerPrefs.GetInt("story") < 21 ) ||
                    ( Application.loadedLevelName == "Swamp of Witch" && PlayerPrefs.GetInt("story") < 22 ) ||
                    ( Application.loadedLevelName == "Tower of Witch 1st" && PlayerPrefs.GetInt("story") < 23 ) ||
                    ( Application.loadedLevelName == "Tower of Witch 2nd" && PlayerPrefs.GetInt("story") < 24 ) ||
                    ( Application.loadedLevelName == "Tower of Witch 3rd" && PlayerPrefs.GetInt("story") < 25 ) ||
                    ( Application.loadedLevelName == "Tower of Witch 4th" && PlayerPrefs.GetInt("story") < 26 ) ||
                    ( Application.loadedLevelName == "Plain of Death" && PlayerPrefs.GetInt("story") < 27 ) ||
                    ( Application.loadedLevelName == "Tower of Death 1st" && PlayerPrefs.GetInt("story") < 28 ) ||
                    ( Application.loadedLevelName == "Tower of Death 2nd" && PlayerPrefs.GetInt("story") < 29 ) ||
                    ( Application.loadedLevelName == "Tower of Death 3rd" && PlayerPrefs.GetInt("story") < 30 ) ||
                    ( Application.loadedLevelName == "Tower of Death 4th" && PlayerPrefs.GetInt("story") < 31 ) ||
                    ( Application.loadedLevelName == "Holy Road" && PlayerPrefs.GetInt("story") < 32 ) ||
                    ( Application.loadedLevelName == "Holy Village" && PlayerPrefs.GetInt("story") < 33 ) ||
                    ( Application.loadedLevelName == "Holy Castle 1st" && PlayerPrefs.GetInt("story") < 34 ) ||
                    ( Application.loadedLevelName == "Holy Castle 2nd" && PlayerPrefs.GetInt("story") < 35 ) ||
                    ( Application.loadedLevelName == "Holy Castle 3rd" && PlayerPrefs.GetInt("story") < 36 ) ||
                    ( Application.loadedLevelName == "Holy Castle 4th" && PlayerPrefs.GetInt("story") < 37 ) ||
                    ( Application.loadedLevelName == "Floating Mountain" && PlayerPrefs.GetInt("story") < 38 ) ||
                    ( Application.loadedLevelName == "Floating Tower 1st" && PlayerPrefs.GetInt("story") < 39 ) ||
                    ( Application.loadedLevelName == "Floating Tower 2nd" && PlayerPrefs.GetInt("story") < 40 ) ||
                    ( Application.loadedLevelName == "Floating Tower 3rd" && PlayerPrefs.GetInt("story") < 41 ) ||
                    ( Application.loadedLevelName == "Floating Tower 4th" && PlayerPrefs.GetInt("story") < 42 ) ||
                    ( Application.loadedLevelName == "Dungeon of Witch_1st" && PlayerPrefs.GetInt("story") < 43 ) ||
                    ( Application.loadedLevelName == "Dungeon of Witch_2nd" && PlayerPrefs.GetInt("story") < 44 ) ||
                    ( Application.loadedLevelName == "Dungeon of Witch_3rd" && PlayerPrefs.GetInt("story") < 45 ) ||
                    ( Application.loadedLevelName == "Dungeon of Witch__4th" && PlayerPrefs.GetInt("story") < 46 ) )
                    saveBool = true;                   
                else
                {
                    // Passing the gate closes the dialog and fades back before the coroutine
                    // starts. Clearing insideBool stops further clicks while LoadMenu waits.
                    _fadeScript.fadeSpeed = 0.5f;
                    _fadeScript.fadeInSave();
                    insideBool = false;
                    StartCoroutine( LoadMenu() );                    
                }
            }    

            // No closes the dialog the same way as leaving the trigger but leaves saveBool alone.
            // It is already false here, because this block only runs when saveBool is false.
            if ( lang == 1 )
            {
                if( GUI.Button( new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), _sleek.itemInformKor[25] ) )
                {                
                    _fadeScript.fadeSpeed = 0.5f;
                    _fadeScript.fadeInSave();
                    insideBool = false;
                }
            }
            else if ( lang == 2 )
            {
                if( GUI.Button( new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), _sleek.itemInformJpn[25] ) )
                {                
                    _fadeScript.fadeSpeed = 0.5f;
                    _fadeScript.fadeInSave();
                    insideBool = false;
                }
            }
            else
            {
                // English uses fixed text for No instead of reading itemInformEng.
                if( GUI.Button( new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), "No" ) )
                {                
                    _fadeScript.fadeSpeed = 0.5f;
                    _fadeScript.fadeInSave();
                    insideBool = false;
                }
            }
            }
            // Save-required notice, drawn in place of the buttons. It has no button of its own, so
            // the player must leave the trigger to dismiss it.
            if( saveBool )
            {
                // Korean and Japanese notices place the destination label between entries 85 and
                // 86 of the table, followed by entry 89.
                if ( lang == 1 )
                    GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f ), _sleek.itemInformKor[85] + "\n\n--" + dungeonKor + "--\n\n" + _sleek.itemInformKor[86] + "\n\n" + _sleek.itemInformKor[89] );
                else if ( lang == 2 )
                    GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f ), _sleek.itemInformJpn[85] + "\n\n--" + dungeonJpn + "--\n\n" + _sleek.itemInformJpn[86] + "\n\n" + _sleek.itemInformJpn[89] );
                else
                    GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f ), "You can Goto the\n--" + nextDungeon + "--\n\n..only if you..\n\nSave in this Dungeon~!");
            }
        }
    }
    /// <summary>
    /// Started only from the Yes branch after the gate passes. It waits 2 seconds in total before
    /// requesting the load.
    /// </summary>
    IEnumerator LoadMenu()
    {
        // Sets loadStop on the fade component before fading out. What the flag changes is handled
        // inside guiFadeInOut.
        _fadeScript.loadStop = true;

        // Found by path at click time, so Player/MapCamera must exist with a camMinimap component
        // when Yes is pressed.
        _minimapScript = GameObject.Find( "Player/MapCamera" ).GetComponent<camMinimap>();
        _minimapScript.exitBoolFin = true;

        // Gives the fadeInSave started in OnGUI 0.5 s, then calls fadeOut and lets it run for 1.5
        // s before the load is requested.
        yield return new WaitForSeconds(0.5f);
        _fadeScript.fadeOut();
        yield return new WaitForSeconds(1.5f);

        // Stores the name of the scene being left under "preDungeon" before the new scene loads.
        PlayerPrefs.SetString("preDungeon", Application.loadedLevelName);

        // From "Wood of Witch", a saved "count" of 4 to 9 or 14 to 19 sends the load to "Dungeon
        // of Witch_1st" regardless of nextDungeon. For example, count 15 takes that branch, while
        // count 10 or 20 falls through to loading nextDungeon.
        if (PlayerPrefs.GetInt( "count" ) < 10 && PlayerPrefs.GetInt( "count" ) >= 4 && Application.loadedLevelName == "Wood of Witch")
            Application.LoadLevelAsync("Dungeon of Witch_1st");
        else if (PlayerPrefs.GetInt("count") < 20 && PlayerPrefs.GetInt("count") >= 14 && Application.loadedLevelName == "Wood of Witch")
            Application.LoadLevelAsync("Dungeon of Witch_1st");
        else
            Application.LoadLevelAsync(nextDungeon);            
    }
}
