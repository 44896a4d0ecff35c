/*
 * Shows a language picker on first run. Once a language is chosen, it fills the persistent
 * PlayerPrefs store with default values for every save key and then loads the "1mainMenu" scene.
 * Start picks the path. If a "language" key already exists, it loads the main menu at once;
 * otherwise it sets langBool so that OnGUI draws the picker. OnGUI restyles the GUI skin on every
 * call and, while langBool is set, draws three buttons; each one stores a language code and calls
 * StartSet. StartSet writes only keys that are absent, so values saved in an earlier run are kept,
 * and it ends by loading the main menu.
 */
using UnityEngine;

public class StartGame : MonoBehaviour
{

	/// <summary>
	/// Starts false and is set true only in Start when no "language" key is stored. OnGUI reads it,
	/// so the picker is drawn only on a run with no stored language.
	/// </summary>
	private bool langBool;
	// Use this for initialization
	void Start ()
	{
		// Written before the branch, so "start" is 0 on every launch, whether or not the picker is
		// shown.
		PlayerPrefs.SetInt ("start", 0);
		// The stored "language" key marks that setup is done. The picker writes it just before
		// StartSet runs, so later launches skip straight to the main menu. This path does not call
		// StartSet, so the defaults below are written only from the picker.
		if (!PlayerPrefs.HasKey ("language"))
						langBool = true;
				else
						Application.LoadLevel ("1mainMenu");
	}
	
	/// <summary>
	/// Runs on each GUI event, so the skin, font and sizes are set again every time before anything
	/// is drawn. The picker is drawn only while langBool is true; otherwise this method only
	/// restyles the skin.
	/// </summary>
	void OnGUI ()
	{
		// The skin is loaded from Resources by path on each call and assigned to GUI.skin. Every
		// style change below therefore edits this loaded skin, not a per-call copy.
		GUI.skin = Resources.Load ("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
		// GUIStyle is a reference type, so guiStyle is the skin's own label style, and setting its
		// fontSize below changes labels drawn with GUI.skin.
		var guiStyle = GUI.skin.label;
		// The font size scales with screen width and is truncated to an int. For example, a width
		// of 1280 gives 1280 × 0.025 = 32, and a width of 800 gives 20.
		var fontInt = (int)(Screen.width * 0.025f);
		// The custom styles are reached by fixed index, so the skin asset must hold at least
		// twelve custom styles or this indexing throws.
		GUI.skin.customStyles [11].fontSize = fontInt;
		// The chained assignment evaluates from the right, so the box, the button, custom styles
		// 4, 5 and 9, and the label style all get the same fontInt.
		guiStyle.fontSize
		= GUI.skin.customStyles [9].fontSize
		= GUI.skin.customStyles [5].fontSize
		= GUI.skin.customStyles [4].fontSize
		= GUI.skin.button.fontSize
		= GUI.skin.box.fontSize
		= fontInt;
		// Centers box text, so the header text below sits in the middle of its strip.
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		// The font is also reloaded on each call and becomes the skin's default font for every
		// style.
		GUI.skin.font = Resources.Load ("font/heum", typeof(Font)) as Font;
	
		// All rectangles are fractions of the screen, so the layout keeps its shape at any
		// resolution.
		if (langBool) {
			// The outer panel spans 15% to 85% of both width and height. At 1280×720 that is x
			// 192, y 108, width 896, height 504.
			GUI.Box (new Rect (Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.7f, Screen.height * 0.7f), string.Empty);
			// The header strip covers the top 10% of screen height inside the panel, from 0.15 to
			// 0.25.
			GUI.Box (new Rect (Screen.width * 0.15f, Screen.height * 0.15f, Screen.width * 0.7f, Screen.height * 0.1f), "Select Language.(언어를 선택하세요)");
			// The body starts where the header ends (0.25) and runs 0.6 down to 0.85, so header
			// and body together fill the outer panel exactly.
			GUI.Box (new Rect (Screen.width * 0.15f, Screen.height * 0.25f, Screen.width * 0.7f, Screen.height * 0.6f), string.Empty);
			// The buttons are 0.2 of the width starting at 0.4, so each is centered horizontally
			// (0.4 + 0.1 = 0.5). The rows start at 0.4, 0.5 and 0.6 of the height with a height of
			// 0.07, which leaves a gap of 0.03 between them.
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.07f), "English")) {
					// The language is stored before StartSet, so the "language" key exists by the
					// time the next scene loads. Code 0 is the first button.
					PlayerPrefs.SetInt ("language", 0);
					StartSet ();
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.5f, Screen.width * 0.2f, Screen.height * 0.07f), "Korea(한글)")) {
					// Code 1 is the second button. The value is written with SetInt, so code that
					// reads it must use the integer getter.
					PlayerPrefs.SetInt ("language", 1);
					StartSet ();
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.07f), "Japan(日本語)")) {
					// Code 2 is the third button. These three codes are the only values this
					// picker writes for "language".
					PlayerPrefs.SetInt ("language", 2);
					StartSet ();
			}
		}
	}

	/// <summary>
	/// Gives each save key a default only when the key is missing, so a repeated call never
	/// overwrites progress already stored. Each key keeps the type it is first written with, string
	/// or int, and readers must use the matching getter. Once all keys are set, it loads the main
	/// menu.
	/// </summary>
	private void StartSet ()
	{
		// "id" and "pwd" start as empty strings rather than being left unset, so HasKey reports
		// them as present from now on.
		if (!PlayerPrefs.HasKey ("id")) {
			PlayerPrefs.SetString ("id", string.Empty);
		}
		if (!PlayerPrefs.HasKey ("pwd")) {
			PlayerPrefs.SetString ("pwd", string.Empty);
		}
		if (!PlayerPrefs.HasKey ("story")) {
			PlayerPrefs.SetInt ("story", 0);
		}
		if (!PlayerPrefs.HasKey ("count")) {
				PlayerPrefs.SetInt ("count", 0);
		}
		// "difficult", "music" and "effect" start at 1, while the counters just above start at 0.
		if (!PlayerPrefs.HasKey ("difficult")) {
				PlayerPrefs.SetInt ("difficult", 1);
		}
		if (!PlayerPrefs.HasKey ("music")) {
				PlayerPrefs.SetInt ("music", 1);
		}
		if (!PlayerPrefs.HasKey ("effect")) {
				PlayerPrefs.SetInt ("effect", 1);
		}
		// Nine numbered keys, intForDoorOpen1 to intForDoorOpen9, all start at 0. Code that reads
		// them expects exactly this range of suffixes.
		if (!PlayerPrefs.HasKey ("intForDoorOpen1")) {
			PlayerPrefs.SetInt ("intForDoorOpen1", 0);
		}
		if (!PlayerPrefs.HasKey ("intForDoorOpen2")) {
			PlayerPrefs.SetInt ("intForDoorOpen2", 0);
		}
		if (!PlayerPrefs.HasKey ("intForDoorOpen3")) {
			PlayerPrefs.SetInt ("intForDoorOpen3", 0);
		}
		if (!PlayerPrefs.HasKey ("intForDoorOpen4")) {
			PlayerPrefs.SetInt ("intForDoorOpen4", 0);
		}
		if (!PlayerPrefs.HasKey ("intForDoorOpen5")) {
			PlayerPrefs.SetInt ("intForDoorOpen5", 0);
		}
		if (!PlayerPrefs.HasKey ("intForDoorOpen6")) {
			PlayerPrefs.SetInt ("intForDoorOpen6", 0);
		}
		if (!PlayerPrefs.HasKey ("intForDoorOpen7")) {
			PlayerPrefs.SetInt ("intForDoorOpen7", 0);
		}
		if (!PlayerPrefs.HasKey ("intForDoorOpen8")) {
			PlayerPrefs.SetInt ("intForDoorOpen8", 0);
		}
		if (!PlayerPrefs.HasKey ("intForDoorOpen9")) {
			PlayerPrefs.SetInt ("intForDoorOpen9", 0);
		}
		// The dungeon and spot keys are strings, and "preDungeon" starts empty while "dungeon" and
		// "spot" start with named values.
		if (!PlayerPrefs.HasKey ("dungeon")) {
			PlayerPrefs.SetString ("dungeon", "Dungeon of Witch_4th");
		}
		if (!PlayerPrefs.HasKey ("preDungeon")) {
			PlayerPrefs.SetString ("preDungeon", string.Empty);
		}
		if (!PlayerPrefs.HasKey ("spot")) {
			PlayerPrefs.SetString ("spot", "spot1");
		}
		// The level, xp, hpField, wipi and stat defaults below are plain integers. "lv" starts at
		// 1, "hpField" at 4 and "wipi" at 500, and the rest start at 0.
		if (!PlayerPrefs.HasKey ("lv")) {
			PlayerPrefs.SetInt ("lv", 1);
		}
		if (!PlayerPrefs.HasKey ("xp")) {
			PlayerPrefs.SetInt ("xp", 0);
		}
		if (!PlayerPrefs.HasKey ("hpField")) {
			PlayerPrefs.SetInt ("hpField", 4);
		}
		if (!PlayerPrefs.HasKey ("wipi")) {
			PlayerPrefs.SetInt ("wipi", 500);
		}
		if (!PlayerPrefs.HasKey ("skillPoint")) {
			PlayerPrefs.SetInt ("skillPoint", 0);
		}
		if (!PlayerPrefs.HasKey ("str")) {
			PlayerPrefs.SetInt ("str", 0);
		}
		if (!PlayerPrefs.HasKey ("acc")) {
			PlayerPrefs.SetInt ("acc", 0);
		}
		if (!PlayerPrefs.HasKey ("act")) {
			PlayerPrefs.SetInt ("act", 0);
		}
		if (!PlayerPrefs.HasKey ("vit")) {
			PlayerPrefs.SetInt ("vit", 0);
		}
		// Each skill family (swd, stf, ham, gun) has numbered keys. Slots 1 and 2 start at 0 and
		// slots 3 and 4 start at fixed nonzero values; swd and gun also have a slot 5, set further
		// below.
		if (!PlayerPrefs.HasKey ("skilswd1")) {
			PlayerPrefs.SetInt ("skilswd1", 0);
		}
		if (!PlayerPrefs.HasKey ("skilswd2")) {
			PlayerPrefs.SetInt ("skilswd2", 0);
		}
		if (!PlayerPrefs.HasKey ("skilswd3")) {
			PlayerPrefs.SetInt ("skilswd3", 500001);
		}
		if (!PlayerPrefs.HasKey ("skilswd4")) {
			PlayerPrefs.SetInt ("skilswd4", 3000001);
		}
		if (!PlayerPrefs.HasKey ("skilstf1")) {
			PlayerPrefs.SetInt ("skilstf1", 0);
		}
		if (!PlayerPrefs.HasKey ("skilstf2")) {
			PlayerPrefs.SetInt ("skilstf2", 0);
		}
		if (!PlayerPrefs.HasKey ("skilstf3")) {
			PlayerPrefs.SetInt ("skilstf3", 500001);
		}
		if (!PlayerPrefs.HasKey ("skilstf4")) {
			PlayerPrefs.SetInt ("skilstf4", 3000001);
		}
		if (!PlayerPrefs.HasKey ("skilham1")) {
			PlayerPrefs.SetInt ("skilham1", 0);
		}
		if (!PlayerPrefs.HasKey ("skilham2")) {
			PlayerPrefs.SetInt ("skilham2", 0);
		}
		if (!PlayerPrefs.HasKey ("skilham3")) {
			PlayerPrefs.SetInt ("skilham3", 500001);
		}
		if (!PlayerPrefs.HasKey ("skilham4")) {
			PlayerPrefs.SetInt ("skilham4", 3000001);
		}
		if (!PlayerPrefs.HasKey ("skilgun1")) {
			PlayerPrefs.SetInt ("skilgun1", 0);
		}
		if (!PlayerPrefs.HasKey ("skilgun2")) {
			PlayerPrefs.SetInt ("skilgun2", 0);
		}
		if (!PlayerPrefs.HasKey ("skilgun3")) {
			PlayerPrefs.SetInt ("skilgun3", 500001);
		}
		if (!PlayerPrefs.HasKey ("skilgun4")) {
			PlayerPrefs.SetInt ("skilgun4", 3000001);
		}
		// The fifth slots use the same two starting values as slots 3 and 4, 500001 for swd5 and
		// 3000001 for gun5.
		if (!PlayerPrefs.HasKey ("skilswd5")) {
			PlayerPrefs.SetInt ("skilswd5", 500001);
		}
		if (!PlayerPrefs.HasKey ("skilgun5")) {
			PlayerPrefs.SetInt ("skilgun5", 3000001);
		}
		// Every skill key above has a companion key with an "f" suffix. All 18 companions start at
		// 0, whatever value their base key starts with.
		if (!PlayerPrefs.HasKey ("skilswd1f")) {
			PlayerPrefs.SetInt ("skilswd1f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilswd2f")) {
			PlayerPrefs.SetInt ("skilswd2f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilswd3f")) {
			PlayerPrefs.SetInt ("skilswd3f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilswd4f")) {
			PlayerPrefs.SetInt ("skilswd4f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilstf1f")) {
			PlayerPrefs.SetInt ("skilstf1f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilstf2f")) {
			PlayerPrefs.SetInt ("skilstf2f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilstf3f")) {
			PlayerPrefs.SetInt ("skilstf3f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilstf4f")) {
			PlayerPrefs.SetInt ("skilstf4f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilham1f")) {
			PlayerPrefs.SetInt ("skilham1f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilham2f")) {
			PlayerPrefs.SetInt ("skilham2f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilham3f")) {
			PlayerPrefs.SetInt ("skilham3f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilham4f")) {
			PlayerPrefs.SetInt ("skilham4f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilgun1f")) {
			PlayerPrefs.SetInt ("skilgun1f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilgun2f")) {
			PlayerPrefs.SetInt ("skilgun2f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilgun3f")) {
			PlayerPrefs.SetInt ("skilgun3f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilgun4f")) {
			PlayerPrefs.SetInt ("skilgun4f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilswd5f")) {
			PlayerPrefs.SetInt ("skilswd5f", 0);
		}
		if (!PlayerPrefs.HasKey ("skilgun5f")) {
			PlayerPrefs.SetInt ("skilgun5f", 0);
		}
		// Equipment slots default to "empty" plus the slot name instead of an empty string, so
		// each slot holds a named placeholder.
		if (!PlayerPrefs.HasKey ("hat")) {
			PlayerPrefs.SetString ("hat", "emptyHat");
		}
		if (!PlayerPrefs.HasKey ("cloth")) {
			PlayerPrefs.SetString ("cloth", "emptyCloth");
		}
		if (!PlayerPrefs.HasKey ("glove")) {
			PlayerPrefs.SetString ("glove", "emptyGlove");
		}
		if (!PlayerPrefs.HasKey ("shoes")) {
			PlayerPrefs.SetString ("shoes", "emptyShoes");
		}
		if (!PlayerPrefs.HasKey ("pendant")) {
			PlayerPrefs.SetString ("pendant", "emptyPendant");
		}
		// These counters and flags all start at 0.
		if (!PlayerPrefs.HasKey ("killenemy")) {
			PlayerPrefs.SetInt ("killenemy", 0);
		}
		if (!PlayerPrefs.HasKey ("damagemax")) {
			PlayerPrefs.SetInt ("damagemax", 0);
		}
		if (!PlayerPrefs.HasKey ("criticalrow")) {
			PlayerPrefs.SetInt ("criticalrow", 0);
		}
		if (!PlayerPrefs.HasKey ("avoidrow")) {
			PlayerPrefs.SetInt ("avoidrow", 0);
		}
		if (!PlayerPrefs.HasKey ("save")) {
			PlayerPrefs.SetInt ("save", 0);
		}
		if (!PlayerPrefs.HasKey ("dead")) {
			PlayerPrefs.SetInt ("dead", 0);
		}
		// Weapon and appearance slots follow the same placeholder pattern as the equipment slots
		// above.
		if (!PlayerPrefs.HasKey ("weapon")) {
			PlayerPrefs.SetString ("weapon", "emptyWeapon");
		}
		if (!PlayerPrefs.HasKey ("hair")) {
			PlayerPrefs.SetString ("hair", "emptyHair");
		}
		if (!PlayerPrefs.HasKey ("makeup")) {
			PlayerPrefs.SetString ("makeup", "emptyMakeup");
		}
		if (!PlayerPrefs.HasKey ("tatoo")) {
			PlayerPrefs.SetString ("tatoo", "emptyTatoo");
		}
		// The three equipped skill slots all share the one placeholder "emptySkill".
		if (!PlayerPrefs.HasKey ("skill1string")) {
			PlayerPrefs.SetString ("skill1string", "emptySkill");
		}
		if (!PlayerPrefs.HasKey ("skill2string")) {
			PlayerPrefs.SetString ("skill2string", "emptySkill");
		}
		if (!PlayerPrefs.HasKey ("skill3string")) {
			PlayerPrefs.SetString ("skill3string", "emptySkill");
		}
		// Of the 100 page keys, page0 to page99, only page0 starts with an item name. Every other
		// page holds the string "empty".
		if (!PlayerPrefs.HasKey ("page0")) {
			PlayerPrefs.SetString ("page0", "wizadCloth");
		}
		// The pages run as one unbroken numbered series, so code that reads them by building
		// "page" plus an index from 0 to 99 finds every key here.
		if (!PlayerPrefs.HasKey ("page1")) {
			PlayerPrefs.SetString ("page1", "empty");
		}
		if (!PlayerPrefs.HasKey ("page2")) {
			PlayerPrefs.SetString ("page2", "empty");
		}
		if (!PlayerPrefs.HasKey ("page3")) {
			PlayerPrefs.SetString ("page3", "empty");
		}
		if (!PlayerPrefs.HasKey ("page4")) {
			PlayerPrefs.SetString ("page4", "empty");
		}
		if (!PlayerPrefs.HasKey ("page5")) {
			PlayerPrefs.SetString ("page5", "empty");
		}
		if (!PlayerPrefs.HasKey ("page6")) {
			PlayerPrefs.SetString ("page6", "empty");
		}
		if (!PlayerPrefs.HasKey ("page7")) {
			PlayerPrefs.SetString ("page7", "empty");
		}
		if (!PlayerPrefs.HasKey ("page8")) {
			PlayerPrefs.SetString ("page8", "empty");
		}
		if (!PlayerPrefs.HasKey ("page9")) {
			PlayerPrefs.SetString ("page9", "empty");
		}
		if (!PlayerPrefs.HasKey ("page10")) {
			PlayerPrefs.SetString ("page10", "empty");
		}
		if (!PlayerPrefs.HasKey ("page11")) {
			PlayerPrefs.SetString ("page11", "empty");
		}
		if (!PlayerPrefs.HasKey ("page12")) {
			PlayerPrefs.SetString ("page12", "empty");
		}
		if (!PlayerPrefs.HasKey ("page13")) {
			PlayerPrefs.SetString ("page13", "empty");
		}
		if (!PlayerPrefs.HasKey ("page14")) {
			PlayerPrefs.SetString ("page14", "empty");
		}
		if (!PlayerPrefs.HasKey ("page15")) {
			PlayerPrefs.SetString ("page15", "empty");
		}
		if (!PlayerPrefs.HasKey ("page16")) {
			PlayerPrefs.SetString ("page16", "empty");
		}
		if (!PlayerPrefs.HasKey ("page17")) {
			PlayerPrefs.SetString ("page17", "empty");
		}
		if (!PlayerPrefs.HasKey ("page18")) {
			PlayerPrefs.SetString ("page18", "empty");
		}
		if (!PlayerPrefs.HasKey ("page19")) {
			PlayerPrefs.SetString ("page19", "empty");
		}
		if (!PlayerPrefs.HasKey ("page20")) {
			PlayerPrefs.SetString ("page20", "empty");
		}
		if (!PlayerPrefs.HasKey ("page21")) {
			PlayerPrefs.SetString ("page21", "empty");
		}
		if (!PlayerPrefs.HasKey ("page22")) {
			PlayerPrefs.SetString ("page22", "empty");
		}
		if (!PlayerPrefs.HasKey ("page23")) {
			PlayerPrefs.SetString ("page23", "empty");
		}
		if (!PlayerPrefs.HasKey ("page24")) {
			PlayerPrefs.SetString ("page24", "empty");
		}
		if (!PlayerPrefs.HasKey ("page25")) {
			PlayerPrefs.SetString ("page25", "empty");
		}
		if (!PlayerPrefs.HasKey ("page26")) {
			PlayerPrefs.SetString ("page26", "empty");
		}
		if (!PlayerPrefs.HasKey ("page27")) {
			PlayerPrefs.SetString ("page27", "empty");
		}
		if (!PlayerPrefs.HasKey ("page28")) {
			PlayerPrefs.SetString ("page28", "empty");
		}
		if (!PlayerPrefs.HasKey ("page29")) {
			PlayerPrefs.SetString ("page29", "empty");
		}
		if (!PlayerPrefs.HasKey ("page30")) {
			PlayerPrefs.SetString ("page30", "empty");
		}
		if (!PlayerPrefs.HasKey ("page31")) {
			PlayerPrefs.SetString ("page31", "empty");
		}
		if (!PlayerPrefs.HasKey ("page32")) {
			PlayerPrefs.SetString ("page32", "empty");
		}
		if (!PlayerPrefs.HasKey ("page33")) {
			PlayerPrefs.SetString ("page33", "empty");
		}
		if (!PlayerPrefs.HasKey ("page34")) {
			PlayerPrefs.SetString ("page34", "empty");
		}
		if (!PlayerPrefs.HasKey ("page35")) {
			PlayerPrefs.SetString ("page35", "empty");
		}
		if (!PlayerPrefs.HasKey ("page36")) {
			PlayerPrefs.SetString ("page36", "empty");
		}
		if (!PlayerPrefs.HasKey ("page37")) {
			PlayerPrefs.SetString ("page37", "empty");
		}
		if (!PlayerPrefs.HasKey ("page38")) {
			PlayerPrefs.SetString ("page38", "empty");
		}
		if (!PlayerPrefs.HasKey ("page39")) {
			PlayerPrefs.SetString ("page39", "empty");
		}
		if (!PlayerPrefs.HasKey ("page40")) {
			PlayerPrefs.SetString ("page40", "empty");
		}
		if (!PlayerPrefs.HasKey ("page41")) {
			PlayerPrefs.SetString ("page41", "empty");
		}
		if (!PlayerPrefs.HasKey ("page42")) {
			PlayerPrefs.SetString ("page42", "empty");
		}
		if (!PlayerPrefs.HasKey ("page43")) {
			PlayerPrefs.SetString ("page43", "empty");
		}
		if (!PlayerPrefs.HasKey ("page44")) {
			PlayerPrefs.SetString ("page44", "empty");
		}
		if (!PlayerPrefs.HasKey ("page45")) {
			PlayerPrefs.SetString ("page45", "empty");
		}
		if (!PlayerPrefs.HasKey ("page46")) {
			PlayerPrefs.SetString ("page46", "empty");
		}
		if (!PlayerPrefs.HasKey ("page47")) {
			PlayerPrefs.SetString ("page47", "empty");
		}
		if (!PlayerPrefs.HasKey ("page48")) {
			PlayerPrefs.SetString ("page48", "empty");
		}
		if (!PlayerPrefs.HasKey ("page49")) {
			PlayerPrefs.SetString ("page49", "empty");
		}
		if (!PlayerPrefs.HasKey ("page50")) {
			PlayerPrefs.SetString ("page50", "empty");
		}
		if (!PlayerPrefs.HasKey ("page51")) {
			PlayerPrefs.SetString ("page51", "empty");
		}
		if (!PlayerPrefs.HasKey ("page52")) {
			PlayerPrefs.SetString ("page52", "empty");
		}
		if (!PlayerPrefs.HasKey ("page53")) {
			PlayerPrefs.SetString ("page53", "empty");
		}
		if (!PlayerPrefs.HasKey ("page54")) {
			PlayerPrefs.SetString ("page54", "empty");
		}
		if (!PlayerPrefs.HasKey ("page55")) {
			PlayerPrefs.SetString ("page55", "empty");
		}
		if (!PlayerPrefs.HasKey ("page56")) {
			PlayerPrefs.SetString ("page56", "empty");
		}
		if (!PlayerPrefs.HasKey ("page57")) {
			PlayerPrefs.SetString ("page57", "empty");
		}
		if (!PlayerPrefs.HasKey ("page58")) {
			PlayerPrefs.SetString ("page58", "empty");
		}
		if (!PlayerPrefs.HasKey ("page59")) {
			PlayerPrefs.SetString ("page59", "empty");
		}
		if (!PlayerPrefs.HasKey ("page60")) {
			PlayerPrefs.SetString ("page60", "empty");
		}
		if (!PlayerPrefs.HasKey ("page61")) {
			PlayerPrefs.SetString ("page61", "empty");
		}
		if (!PlayerPrefs.HasKey ("page62")) {
			PlayerPrefs.SetString ("page62", "empty");
		}
		if (!PlayerPrefs.HasKey ("page63")) {
			PlayerPrefs.SetString ("page63", "empty");
		}
		if (!PlayerPrefs.HasKey ("page64")) {
			PlayerPrefs.SetString ("page64", "empty");
		}
		if (!PlayerPrefs.HasKey ("page65")) {
			PlayerPrefs.SetString ("page65", "empty");
		}
		if (!PlayerPrefs.HasKey ("page66")) {
			PlayerPrefs.SetString ("page66", "empty");
		}
		if (!PlayerPrefs.HasKey ("page67")) {
			PlayerPrefs.SetString ("page67", "empty");
		}
		if (!PlayerPrefs.HasKey ("page68")) {
			PlayerPrefs.SetString ("page68", "empty");
		}
		if (!PlayerPrefs.HasKey ("page69")) {
			PlayerPrefs.SetString ("page69", "empty");
		}
		if (!PlayerPrefs.HasKey ("page70")) {
			PlayerPrefs.SetString ("page70", "empty");
		}
		if (!PlayerPrefs.HasKey ("page71")) {
			PlayerPrefs.SetString ("page71", "empty");
		}
		if (!PlayerPrefs.HasKey ("page72")) {
			PlayerPrefs.SetString ("page72", "empty");
		}
		if (!PlayerPrefs.HasKey ("page73")) {
			PlayerPrefs.SetString ("page73", "empty");
		}
		if (!PlayerPrefs.HasKey ("page74")) {
			PlayerPrefs.SetString ("page74", "empty");
		}
		if (!PlayerPrefs.HasKey ("page75")) {
			PlayerPrefs.SetString ("page75", "empty");
		}
		if (!PlayerPrefs.HasKey ("page76")) {
			PlayerPrefs.SetString ("page76", "empty");
		}
		if (!PlayerPrefs.HasKey ("page77")) {
			PlayerPrefs.SetString ("page77", "empty");
		}
		if (!PlayerPrefs.HasKey ("page78")) {
			PlayerPrefs.SetString ("page78", "empty");
		}
		if (!PlayerPrefs.HasKey ("page79")) {
			PlayerPrefs.SetString ("page79", "empty");
		}
		if (!PlayerPrefs.HasKey ("page80")) {
			PlayerPrefs.SetString ("page80", "empty");
		}
		if (!PlayerPrefs.HasKey ("page81")) {
			PlayerPrefs.SetString ("page81", "empty");
		}
		if (!PlayerPrefs.HasKey ("page82")) {
			PlayerPrefs.SetString ("page82", "empty");
		}
		if (!PlayerPrefs.HasKey ("page83")) {
			PlayerPrefs.SetString ("page83", "empty");
		}
		if (!PlayerPrefs.HasKey ("page84")) {
			PlayerPrefs.SetString ("page84", "empty");
		}
		if (!PlayerPrefs.HasKey ("page85")) {
			PlayerPrefs.SetString ("page85", "empty");
		}
		if (!PlayerPrefs.HasKey ("page86")) {
			PlayerPrefs.SetString ("page86", "empty");
		}
		if (!PlayerPrefs.HasKey ("page87")) {
			PlayerPrefs.SetString ("page87", "empty");
		}
		if (!PlayerPrefs.HasKey ("page88")) {
			PlayerPrefs.SetString ("page88", "empty");
		}
		if (!PlayerPrefs.HasKey ("page89")) {
			PlayerPrefs.SetString ("page89", "empty");
		}
		if (!PlayerPrefs.HasKey ("page90")) {
			PlayerPrefs.SetString ("page90", "empty");
		}
		if (!PlayerPrefs.HasKey ("page91")) {
			PlayerPrefs.SetString ("page91", "empty");
		}
		if (!PlayerPrefs.HasKey ("page92")) {
			PlayerPrefs.SetString ("page92", "empty");
		}
		if (!PlayerPrefs.HasKey ("page93")) {
			PlayerPrefs.SetString ("page93", "empty");
		}
		if (!PlayerPrefs.HasKey ("page94")) {
			PlayerPrefs.SetString ("page94", "empty");
		}
		if (!PlayerPrefs.HasKey ("page95")) {
			PlayerPrefs.SetString ("page95", "empty");
		}
		if (!PlayerPrefs.HasKey ("page96")) {
			PlayerPrefs.SetString ("page96", "empty");
		}
		if (!PlayerPrefs.HasKey ("page97")) {
			PlayerPrefs.SetString ("page97", "empty");
		}
		if (!PlayerPrefs.HasKey ("page98")) {
			PlayerPrefs.SetString ("page98", "empty");
		}
		if (!PlayerPrefs.HasKey ("page99")) {
			PlayerPrefs.SetString ("page99", "empty");
		}
			
		
		// Loading the main menu is the last step, so every default above has been written when the
		// next scene starts.
		Application.LoadLevel ("1mainMenu");
	}
}
