/*
 * Acts as a door between scenes. When an object carrying hrAction enters its trigger, it sets a
 * flag that OnGUI reads to draw either a confirm prompt (if nextBool is set) or a locked notice
 * naming the destination. Start works out the shown name of nextDungeon once, from _sleek's
 * itemInformKor or itemInformJpn tables according to the saved language; with any other language
 * OnGUI shows the raw scene name in English text. Confirming starts LoadMenu, which records the
 * current scene, signals the fade and minimap scripts, and after two seconds either loads
 * nextDungeon or raises the review prompt, whose buttons load the scene through LoadMenuReview.
 */
using UnityEngine;
using System.Collections;

public class bgDoorNext : MonoBehaviour
{
	/// <summary>
	/// True while an hrAction object is inside the trigger and no button has dismissed the prompt;
	/// OnGUI draws the door box only while this holds.
	/// </summary>
	public bool insideBool;
	/// <summary>
	/// Chooses between a usable door (confirm prompt plus fades) and a locked one (notice with no
	/// buttons, no fade on enter or exit).
	/// </summary>
	public bool nextBool;
	/// <summary>
	/// Used both as the scene name passed to Application.LoadLevel and as the lookup key for the
	/// shown name, so it must match one of the strings compared in Start to get a translated label.
	/// </summary>
	public string nextDungeon;
	/// <summary>
	/// Display names built in Start; only the one matching lang is assigned, the other stays null
	/// unless lang is neither 1 nor 2.
	/// </summary>
	private string dungeonKor;
	private string dungeonJpn;
	
	/// <summary>
	/// Read once in Start; 1 selects the itemInformKor table, 2 the itemInformJpn table, anything
	/// else (including 0, the PlayerPrefs default when the key is unset) the built-in English
	/// strings.
	/// </summary>
	private int lang;
	
	/// <summary>
	/// Set only by LoadMenu, and it makes OnGUI draw the review box regardless of insideBool.
	/// </summary>
	private bool review;
	
	/// <summary>
	/// Found by scene path in Start; OnGUI, the triggers and LoadMenu use it without null checks,
	/// so the DungeonSet object must carry a guiFadeInOut.
	/// </summary>
	private guiFadeInOut _fadeScript;
	private hrMouse _mouseScript;
	private SleekInventory _sleek;
	/// <summary>
	/// Assigned only inside LoadMenu, when the player confirms the move, not in Start.
	/// </summary>
	private camMinimap _minimapScript;

	
	// Use this for initialization
	void Start() {
		// Only this one read is made, so changing the language setting later has no effect on a
		// door that has already started.
		lang = PlayerPrefs.GetInt("language");
		// These lookups require objects at exactly these hierarchy paths; a missing object makes
		// GetComponent throw here and leaves the fields null.
		_fadeScript = GameObject.Find( "DungeonSet" ).GetComponent<guiFadeInOut>();
		_mouseScript = GameObject.Find( "Player/Mouse" ).GetComponent<hrMouse>();
		_sleek = GameObject.Find( "Player/Inventory" ).GetComponent<SleekInventory>();
		// Each floor name is assembled as entry 66..83 (one per area), then a space and the floor
		// digit, then entry 65; for example "Karon Palace 3rd" becomes itemInformKor[69] + " 3" +
		// itemInformKor[65]. Single-level places use their entry alone. The tables must hold at
		// least 84 entries when this runs.
		if( lang == 1 ) {
			// Comparisons are exact and case-sensitive, so a name written with an underscore or a
			// space is matched only by its own branch; both spellings are listed and map to the
			// same text.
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
				dungeonKor = "";
		}
		else if( lang == 2 ) {
			// Same mapping as the itemInformKor branch, index for index, reading from
			// itemInformJpn instead.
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
				dungeonJpn = "";
		}
		else {
			// Both names are set empty here, but OnGUI never shows them in this case because its
			// fallback branches print nextDungeon directly.
			dungeonKor = dungeonJpn = "";
		}
	}
	
	/// <summary>
	/// Only colliders whose GameObject has an hrAction component count; anything else passing
	/// through the trigger is ignored.
	/// </summary>
	void OnTriggerEnter( Collider col ) {
		// Unity's implicit bool conversion of the component is false when GetComponent finds none.
		if( col.gameObject.GetComponent<hrAction>() ) {
			if( nextBool ) {
				// Entering uses a 0.2 speed with fadeOutSave, while leaving and both prompt
				// buttons use 0.5 with fadeInSave, so every way out of the prompt calls the
				// opposite pair to the one used on entry.
				_fadeScript.fadeSpeed = 0.2f;
				_fadeScript.fadeOutSave();
			}
			insideBool = true;
		}
	}
	
	/// <summary>
	/// Clears the prompt when the player walks away without pressing a button; for a locked door
	/// this is the only way the notice disappears.
	/// </summary>
	void OnTriggerExit( Collider col ) {
		if( col.gameObject.GetComponent<hrAction>() ) {
			if( nextBool ) {
				// Skipped for locked doors, matching OnTriggerEnter, which also made no fade call
				// for them.
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSave();
			}
			insideBool = false;
		}
	}
	
	/// <summary>
	/// Runs on every GUI event, so the skin setup and drawing below repeat each frame while the
	/// guard passes.
	/// </summary>
	void OnGUI() {
		
		// This guard also hides the review box, so the review prompt cannot be answered while the
		// minimap flag is off, the game is stopped or mouseInt is positive.
		if( !camMinimap.miniBool || guiBtAction.gameStop || _mouseScript.mouseInt > 0 ) return;
		
		// The skin is loaded from Resources on each call and its styles are edited in place;
		// customStyles[11] is written, so the skin must define at least 12 custom styles.
		GUI.skin = Resources.Load( "skin/sleek_inventory_skin", typeof(GUISkin) ) as GUISkin;	
		GUIStyle labelStyle = GUI.skin.label;
		// Text scales with screen width: a 1280-pixel-wide screen gives 1280 * 0.02 = 25.6,
		// truncated to 25 points.
		int sizeTxt = (int)( Screen.width * 0.02f );
		GUI.skin.customStyles[11].fontSize = sizeTxt;
		GUI.skin.customStyles[9].fontSize = sizeTxt;
		GUI.skin.customStyles[5].fontSize = sizeTxt;
		GUI.skin.customStyles[4].fontSize = sizeTxt;
		GUI.skin.button.fontSize = sizeTxt;
		GUI.skin.box.fontSize = sizeTxt;
		labelStyle.fontSize = sizeTxt;
		// A lower depth draws on top of GUI from scripts with a higher depth.
		GUI.depth = -1;
		
		// Door box: 30% of the screen wide and high, placed at 35% from left and top, so it spans
		// 0.35 to 0.65 on both axes.
		if( insideBool ) {
			
			// The two buttons sit at x 0.36 to 0.495 and 0.505 to 0.64 and at y 0.575 to 0.635,
			// inside the box's lower edge at 0.65.
			if( nextBool ) {
				if( lang == 1 ) {
					// Entry 84 is the prompt line and the dungeon name is framed by "--"; if Start
					// found no match, dungeonKor is empty and the line reads "----".
					GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.30f, Screen.height * 0.3f ), "\n\n" + _sleek.itemInformKor[84] + "\n\n--" + dungeonKor + "--\n\n\n\n" );
					// The first button confirms: it calls the same fade pair as leaving the
					// trigger, hides the prompt and starts the load sequence.
					if( GUI.Button( new Rect( Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), _sleek.itemInformKor[24] ) ) {
						_fadeScript.fadeSpeed = 0.5f;
						_fadeScript.fadeInSave();
						insideBool = false;
						// insideBool is cleared before the coroutine starts, so the prompt and
						// this button vanish next frame and cannot start a second coroutine.
						StartCoroutine( LoadMenu() );
					}
					
					// The second button only dismisses the prompt; the player stays in the trigger
					// but insideBool stays false until they leave and re-enter.
					if( GUI.Button( new Rect( Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), _sleek.itemInformKor[25] ) ) {
						_fadeScript.fadeSpeed = 0.5f;
						_fadeScript.fadeInSave();
						insideBool = false;
					}
				}
				
				else if( lang == 2 ) {
					GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.30f, Screen.height * 0.3f ), "\n\n" + _sleek.itemInformJpn[84] + "\n\n--" + dungeonJpn + "--\n\n\n\n" );
					if( GUI.Button( new Rect( Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), _sleek.itemInformJpn[24] ) ) {
						_fadeScript.fadeSpeed = 0.5f;
						_fadeScript.fadeInSave();
						insideBool = false;
						StartCoroutine( LoadMenu() );
					}
					
					if( GUI.Button( new Rect( Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), _sleek.itemInformJpn[25] ) ) {
						_fadeScript.fadeSpeed = 0.5f;
						_fadeScript.fadeInSave();
						insideBool = false;
					}
				}
				
				else {
					// Fallback for any lang other than 1 or 2, showing the raw scene name instead
					// of a translated one.
					GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.30f, Screen.height * 0.3f ), "\n\nDo you want to go to the\n\n--" + nextDungeon + "--\n\n\n\n" );
					if( GUI.Button( new Rect( Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), "Yes" ) ) {
						_fadeScript.fadeSpeed = 0.5f;
						_fadeScript.fadeInSave();
						insideBool = false;
						StartCoroutine( LoadMenu() );
					}
					
					if( GUI.Button( new Rect( Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), "No" ) ) {
						_fadeScript.fadeSpeed = 0.5f;
						_fadeScript.fadeInSave();
						insideBool = false;
					}
				}
			}
			
			else {
				// Locked door: text only, no buttons, so the prompt stays until OnTriggerExit
				// clears insideBool.
				if( lang == 1 )
				GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.30f, Screen.height * 0.3f ), _sleek.itemInformKor[85] + "\n\n--" + dungeonKor + "--\n\n" + _sleek.itemInformKor[86] 
				           + "\n\n" + _sleek.itemInformKor[87] );
				else if( lang == 2 )
				GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.30f, Screen.height * 0.3f ), _sleek.itemInformJpn[85] + "\n\n--" + dungeonJpn + "--\n\n" + _sleek.itemInformJpn[86] 
				           + "\n\n" + _sleek.itemInformJpn[87] );
				else
				GUI.Box( new Rect( Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.30f, Screen.height * 0.3f ), "You can Goto the\n\n--" + nextDungeon + "--\n\n..only if you..\n\nDefeat the Gatekeeper~!" );
			}
		}
		
		// Drawn independently of insideBool, which LoadMenu has already cleared by the time it
		// sets review.
		if( review ) {
			if( lang == 1 ) {
				// This box is wider than the door box (0.25 to 0.75 of the width) but reuses the
				// same button rectangles.
				GUI.Box( new Rect( Screen.width * 0.25f, Screen.height * 0.35f, Screen.width * 0.50f, Screen.height * 0.3f ), 
				           _sleek.itemInformKor[143] + "\n\n" 
				           + _sleek.itemInformKor[144] + "\n\n--" + _sleek.itemInformKor[145] + "--\n\n\n\n" );
				if( GUI.Button( new Rect( Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), _sleek.itemInformKor[24] ) ) {
					// The 500 is added to _sleek.wipi as soon as Yes is clicked, before the store
					// page opens; No adds nothing.
					_sleek.wipi += 500;
					// Opens a fixed store page, then the coroutine loads nextDungeon after half a
					// second.
					Application.OpenURL("market://details?id=com.Ralvivex.SleepingBeautyXkr");
					StartCoroutine( LoadMenuReview() );
					review = false;
				}
				
				if( GUI.Button( new Rect( Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), _sleek.itemInformKor[25] ) ) {
					// review is cleared in the same frame, so the box is gone before the scene
					// change and a second click cannot start another coroutine.
					StartCoroutine( LoadMenuReview() );
					review = false;
				}
			}
			
			else {
				// Any lang other than 1, including 2, gets this English review prompt.
				GUI.Box( new Rect( Screen.width * 0.25f, Screen.height * 0.35f, Screen.width * 0.50f, Screen.height * 0.3f ), 
				    "\n\nGive us REVIEW?\n--500wipi--\nin Acknowledgment of your CARE!\n\n\n\n" );
				if( GUI.Button( new Rect( Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), "Yes" ) ) {
					_sleek.wipi += 500;
					Application.OpenURL("market://details?id=com.Ralvivex.SleepingBeautyXkr");
					StartCoroutine( LoadMenuReview() );
					review = false;
				}
				
				if( GUI.Button( new Rect( Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.06f ), "No" ) ) {
					StartCoroutine( LoadMenuReview() );
					review = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Load sequence of about two seconds: 0.5 s, then fadeOut, then 1.5 s more, after which it
	/// either loads the next scene or hands over to the review prompt.
	/// </summary>
	IEnumerator LoadMenu() {
		// Sets the shared static SleekInventory.initiate and _fadeScript.loadStop before any
		// waiting, so they are already set while the fade runs.
		SleekInventory.initiate = 100;
		_fadeScript.loadStop = true;
		// Stores the scene being left, read at the moment of confirmation, under the "preDungeon"
		// key.
		PlayerPrefs.SetString( "preDungeon", Application.loadedLevelName );
		
		// Looked up only here; a missing Player/MapCamera object or camMinimap component throws
		// and stops the coroutine before any scene loads.
		_minimapScript = GameObject.Find( "Player/MapCamera" ).GetComponent<camMinimap>();
		_minimapScript.exitBoolFin = true;
		
		// The fade pair called by the button runs for this half second before fadeOut is called.
		yield return new WaitForSeconds( 0.5f );
		_fadeScript.fadeOut();
		
		// insideBool is cleared again after the wait, after a later re-entry into the trigger
		// during these 1.5 seconds could have set it.
		yield return new WaitForSeconds( 1.5f );
		insideBool = false;
		
		// The review prompt replaces the direct load only when heading to "Karon Village" with the
		// saved "story" value below 6; in that case the scene loads only after the player answers
		// the review box.
		if( nextDungeon == "Karon Village" && PlayerPrefs.GetInt( "story" ) < 6 ) {
			review = true;
		}
		
		else {
			// Loads by scene name, so nextDungeon must match a scene included in the build.
			Application.LoadLevel( nextDungeon );
		}
	}
	
	/// <summary>
	/// Shared by both review buttons; the half-second delay lets the Yes button's store page open
	/// before the scene changes.
	/// </summary>
	IEnumerator LoadMenuReview() {
		yield return new WaitForSeconds( 0.5f );
		// Loads the same destination LoadMenu would have loaded without the review prompt.
		Application.LoadLevel( nextDungeon );		
	}
}
