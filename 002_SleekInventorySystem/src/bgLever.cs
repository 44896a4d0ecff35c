/*
 * Drives one side of a two-sided lever switch in a Unity scene. Each lever collider is tagged 'a'
 * or 'b' by its name, opens its own door and, when a partner door exists, closes the other side's
 * door. Start looks up the scene objects by hierarchy path and restores door state from the
 * PlayerPrefs story value, either opening everything or replaying a saved counter. OnTriggerEnter
 * and OnTriggerExit tell the guiBtLever button which lever the hrAction object stands at.
 * AnimationStart then places the hero and plays the pull, and AniLeverDoor animates the doors
 * after a delay. The two sides share state by writing each other's intForDoor.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// intForDoor holds 0 while untouched, 1 once this side's lever has been pulled and its door
/// opened, and 2 after the partner side was pulled. OnTriggerEnter and AnimationStart refuse to act
/// at 1, so a side cannot be pulled twice in a row, and the partner setting it to 2 makes it
/// pullable again.
/// </summary>
public class bgLever : MonoBehaviour
{
	// Local
	public bool openBool;
	/// <summary>
	/// 'a' or 'b', taken from the character at index 9 of the object name; any character other than
	/// 'a' counts as 'b'. Only the 'a' side replays saved state in SettingDoor and changes visuals
	/// in OpenDoor.
	/// </summary>
	private string main;
	// Object should be controlled
	private GameObject leverIcon; // For trun on icon
	/// <summary>
	/// lever is the animated handle shared by both sides (LeverAction plus number); leverOpposite
	/// is the partner collider and stays null when the scene has no other side.
	/// </summary>
	private GameObject lever, leverOpposite;
	/// <summary>
	/// The door this side opens (door + number + own letter) and its lock child, whose texture
	/// shows locked or unlocked.
	/// </summary>
	private GameObject doorOpen, doorOpenIcon;
	/// <summary>
	/// The partner's door, which this side's pull closes; both stay null when no door with the
	/// opposite letter exists, and the uses below check doorClose before touching them.
	/// </summary>
	private GameObject doorClose, doorCloseIcon;
	// Respawn for object reset
	private Transform[] respawns;
	// Script
	private hrAction _hrActionScript;
	/// <summary>
	/// bgLever on the partner collider, used to set its intForDoor; assigned only when
	/// leverOpposite is found.
	/// </summary>
	private bgLever _leverScript;
	/// <summary>
	/// Button component that holds this lever as targetLever while the hrAction object is inside
	/// the trigger.
	/// </summary>
	private guiBtLever _btLeverScript;
	
	// Interectable/Door open count
	public int intForDoor;
	// Interectable/another lever
	private int oppositeInt;
	/// <summary>
	/// Set by OpenDoor and never cleared here; once true, both triggers and AnimationStart return
	/// immediately.
	/// </summary>
	private bool notWork;
	
	
	/// <summary>
	/// Runs once per side at load. Besides AniLeverDoor, the 'b' side's counter changes only when
	/// the 'a' side's SettingDoor writes _leverScript.intForDoor.
	/// </summary>
	void Start () {
		// Initialize
		intForDoor = 0;
		
		// ***** Get More Object *****
		respawns = GameObject.Find("Device/respawnPack").GetComponentsInChildren<Transform>();
		
		// GetComponentsInChildren on the line above also returns respawnPack's own Transform, so
		// AnimationStart reactivates the pack root along with its children.
		_btLeverScript = GameObject.Find("Player/Controls/BtLever").transform.GetComponent<guiBtLever>();		
		
		// Object Setting
		string oppositeSide; // op name
		// The name must be at least ten characters long, with a one-character lever number at
		// index 8 and the side letter at index 9. For example, "Collider3b" gives leverNum "3" and
		// main "b". Shorter names make Substring throw, and a two-digit number does not fit this
		// layout.
		string leverNum = name.Substring(8, 1);
		if(name.Substring(9, 1) == "a") {
			main = "a";
			oppositeSide = "b";
		} else {
			main = "b";
			oppositeSide = "a";
		}
		
		// Paths are built from leverNum and the letters. For main 'a' and number 3, door3a is
		// opened, door3b is the partner door and Collider3b is the partner lever; for main 'b' the
		// roles swap.
		leverIcon = GameObject.Find("Device/Lever/Collider" + leverNum + "a/lever");
		lever = GameObject.Find("Device/Lever/LeverAction" + leverNum);
		doorOpen = GameObject.Find("Device/Lever/door" + leverNum + main);
		doorOpenIcon = GameObject.Find("Device/Lever/door" + leverNum + main + "/lock");
		
		// The partner pieces are optional. Without a collider or door of the opposite letter, the
		// lever works as a single switch and doorClose stays null.
		if(GameObject.Find("Device/Lever/Collider" + leverNum + oppositeSide) != null) {
			leverOpposite = GameObject.Find("Device/Lever/Collider" + leverNum + oppositeSide);
			_leverScript = leverOpposite.GetComponent<bgLever>();
		}
		if(GameObject.Find("Device/Lever/door" + leverNum + oppositeSide) != null) {
			doorClose = GameObject.Find("Device/Lever/door" + leverNum + oppositeSide);
		}
		if(GameObject.Find("Device/Lever/door" + leverNum + oppositeSide + "/lock") != null) {
			doorCloseIcon = GameObject.Find("Device/Lever/door" + leverNum + oppositeSide + "/lock");
		}
		
		
		
		// Restore door state from story progress
		if(Application.loadedLevelName == "Dungeon of Witch_4th") {
			// This scene always starts with a zero counter, whatever the story value.
			intForDoor = 0;
			
		} else if(Application.loadedLevelName == "Dungeon of Witch 4th") {
			// Each scene branch follows one pattern with its own story threshold N. A story value
			// below N leaves the lever at 0, exactly N replays the saved counter for the 'a' side,
			// and anything above N opens the doors and disables the lever.
			if(PlayerPrefs.GetInt("story") < 1) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 1) {
				if(main == "a") {
					// The counter is only read here under "intForDoorOpen" plus the lever number.
					// SettingDoor then replays its visual effect and pushes the matching value to
					// the partner.
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				// OpenDoor also sets notWork on a 'b' side, disabling it even though only the 'a'
				// side changes visuals.
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Dungeon of Witch 3rd") {
			if(PlayerPrefs.GetInt("story") < 2) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 2) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Dungeon of Witch 2nd") {
			if(PlayerPrefs.GetInt("story") < 3) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 3) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Dungeon of Witch 1st") {
			if(PlayerPrefs.GetInt("story") < 4) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 4) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Wood of Witch") {
			if(PlayerPrefs.GetInt("story") < 5) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 5) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Karon Village") {
			// Worked example: in Karon Village N is 6. A story value of 5 leaves the doors as
			// placed, 6 replays the saved counter, and 7 opens both doors.
			if(PlayerPrefs.GetInt("story") < 6) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 6) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Karon Palace 1st") {
			if(PlayerPrefs.GetInt("story") < 7) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 7) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Karon Palace 2nd") {
			if(PlayerPrefs.GetInt("story") < 8) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 8) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Karon Palace 3rd") {
			if(PlayerPrefs.GetInt("story") < 9) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 9) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Karon Palace 4th") {
			if(PlayerPrefs.GetInt("story") < 10) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 10) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Forgotten Cemetery") {
			if(PlayerPrefs.GetInt("story") < 11) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 11) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Underground Cemetery 1st") {
			if(PlayerPrefs.GetInt("story") < 12) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 12) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Underground Cemetery 2nd") {
			if(PlayerPrefs.GetInt("story") < 13) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 13) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Underground Cemetery 3rd") {
			if(PlayerPrefs.GetInt("story") < 14) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 14) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Underground Cemetery 4th") {
			if(PlayerPrefs.GetInt("story") < 15) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 15) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Land of Ice") {
			if(PlayerPrefs.GetInt("story") < 16) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 16) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Cristal Village") {
			if(PlayerPrefs.GetInt("story") < 17) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 17) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Cristal Palace 1st") {
			if(PlayerPrefs.GetInt("story") < 18) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 18) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Cristal Palace 2nd") {
			if(PlayerPrefs.GetInt("story") < 19) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 19) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Cristal Palace 3rd") {
			if(PlayerPrefs.GetInt("story") < 20) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 20) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Cristal Palace 4th") {
			if(PlayerPrefs.GetInt("story") < 21) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 21) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Swamp of Witch") {
			if(PlayerPrefs.GetInt("story") < 22) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 22) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Tower of Witch 1st") {
			if(PlayerPrefs.GetInt("story") < 23) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 23) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Tower of Witch 2nd") {
			if(PlayerPrefs.GetInt("story") < 24) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 24) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Tower of Witch 3rd") {
			if(PlayerPrefs.GetInt("story") < 25) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 25) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Tower of Witch 4th") {
			if(PlayerPrefs.GetInt("story") < 26) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 26) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Plain of Death") {
			if(PlayerPrefs.GetInt("story") < 27) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 27) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Tower of Death 1st") {
			if(PlayerPrefs.GetInt("story") < 28) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 28) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Tower of Death 2nd") {
			if(PlayerPrefs.GetInt("story") < 29) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 29) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Tower of Death 3rd") {
			if(PlayerPrefs.GetInt("story") < 30) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 30) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Tower of Death 4th") {
			if(PlayerPrefs.GetInt("story") < 31) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 31) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Holy Road") {
			if(PlayerPrefs.GetInt("story") < 32) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 32) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Holy Village") {
			if(PlayerPrefs.GetInt("story") < 33) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 33) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Holy Castle 1st") {
			if(PlayerPrefs.GetInt("story") < 34) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 34) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Holy Castle 2nd") {
			if(PlayerPrefs.GetInt("story") < 35) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 35) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Holy Castle 3rd") {
			if(PlayerPrefs.GetInt("story") < 36) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 36) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Holy Castle 4th") {
			if(PlayerPrefs.GetInt("story") < 37) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 37) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Floating Mountain") {
			if(PlayerPrefs.GetInt("story") < 38) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 38) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Floating Tower 1st") {
			if(PlayerPrefs.GetInt("story") < 39) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 39) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Floating Tower 2nd") {
			if(PlayerPrefs.GetInt("story") < 40) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 40) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Floating Tower 3rd") {
			if(PlayerPrefs.GetInt("story") < 41) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 41) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Floating Tower 4th") {
			if(PlayerPrefs.GetInt("story") < 42) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 42) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Dungeon of Witch_1st") {
			// The underscore-named Dungeon of Witch scenes continue the sequence, with thresholds
			// 43 through 46.
			if(PlayerPrefs.GetInt("story") < 43) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 43) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
		
		} else if(Application.loadedLevelName == "Dungeon of Witch_2nd") {
			if(PlayerPrefs.GetInt("story") < 44) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 44) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Dungeon of Witch_3rd") {
			if(PlayerPrefs.GetInt("story") < 45) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 45) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		} else if(Application.loadedLevelName == "Dungeon of Witch__4th") {
			if(PlayerPrefs.GetInt("story") < 46) {
				intForDoor = 0;
			} else if(PlayerPrefs.GetInt("story") == 46) {
				if(main == "a") {
					intForDoor = PlayerPrefs.GetInt("intForDoorOpen" + leverNum);
					SettingDoor();
				}
			} else {
				OpenDoor();
			}
			
		}

		
		// game finished
		if(PlayerPrefs.GetInt("count") == 20) {
			// A count of exactly 20 opens the doors in every scene, including unlisted ones. This
			// runs after the scene branch, so OpenDoor may run twice, which replays the same
			// animations and textures.
			OpenDoor();
		}
		
	}
	
	
	/// <summary>
	/// Rebuilds the visual state from a restored counter without playing the pull. 2 means the
	/// partner side was pulled last and 1 means this side was; 0 or any other value changes
	/// nothing, and 'b' sides skip it.
	/// </summary>
	void SettingDoor () {
		if(main == "a") {
			// With counter 2 but no partner door, the icon goes back to topRightLever0. With a
			// partner, the partner's door opens and the partner is marked as the pulled side (1).
			if(intForDoor == 2) {
				if(doorClose == null) {
					leverIcon.renderer.material.mainTexture = Resources.Load("gui/topRightLever0", typeof (Texture2D)) as Texture2D;
				} else {
					leverIcon.renderer.material.mainTexture = Resources.Load("gui/topRightLever1", typeof (Texture2D)) as Texture2D;
					doorClose.animation.CrossFade("open");
					doorCloseIcon.renderer.material.mainTexture = Resources.Load("gui/doorUnlock", typeof (Texture2D)) as Texture2D;
					_leverScript.intForDoor = 1;
				}
			}  else if(intForDoor == 1) {
				// Counter 1: this side's door opens and, if a partner door exists, the partner is
				// marked 2 so it stays pullable.
				leverIcon.renderer.material.mainTexture = Resources.Load("gui/topRightLever2", typeof (Texture2D)) as Texture2D;
				doorOpen.animation.CrossFade("open");
				doorOpenIcon.renderer.material.mainTexture = Resources.Load("gui/doorUnlock", typeof (Texture2D)) as Texture2D;
				if(doorClose != null) {
					_leverScript.intForDoor = 2;
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// State for completed story stages. It disables the lever on either side, and on the 'a' side
	/// opens its door plus any partner door and shows topRightLever3.
	/// </summary>
	void OpenDoor () {
		notWork = true;
		if(main == "a") {
			doorOpen.animation.CrossFade("open");
			doorOpenIcon.renderer.material.mainTexture = Resources.Load("gui/doorUnlock", typeof (Texture2D)) as Texture2D;
			if(doorClose != null) {
				doorClose.animation.CrossFade("open");
				doorCloseIcon.renderer.material.mainTexture = Resources.Load("gui/doorUnlock", typeof (Texture2D)) as Texture2D;
			}
			leverIcon.renderer.material.mainTexture = Resources.Load("gui/topRightLever3", typeof (Texture2D)) as Texture2D;
		}
	}
	
	
	
	/// <summary>
	/// Offers this lever to the button only when it is usable: not disabled, and not the side
	/// pulled most recently (counter 1).
	/// </summary>
	void OnTriggerEnter (Collider col) {
		if(notWork) {
			return;
		}
		
		if(intForDoor == 1) {
			return;
		}
		
		
		// Unity's Object-to-bool conversion makes this a null check, so only colliders whose
		// object carries hrAction react.
		if(col.gameObject.GetComponent<hrAction>()) {
			// When the global SleekInventory.initiate step is 26, entering a lever advances it and
			// mouseTalk once. After the increment it is 27, so later entries leave both alone.
			if(SleekInventory.initiate == 26) {
				SleekInventory.initiate++;
				SleekInventory.mouseTalk++;
			}
			// Shows the pull-ready icon on the button's "a" child and hands this transform to
			// guiBtLever as its target.
			GameObject.Find("Player/Controls/BtLever/a").guiTexture.texture = Resources.Load("gui/topRightLever2", typeof (Texture2D)) as Texture2D;
			_btLeverScript.targetLever = transform;
		}
	}
	
	
	/// <summary>
	/// Unlike OnTriggerEnter, this has no counter check, so leaving a lever that was just pulled
	/// still clears the button's target and resets its icon to topRightLever0.
	/// </summary>
	void OnTriggerExit (Collider col) {
		if(notWork) {
			return;
		}
		
		if(col.gameObject.GetComponent<hrAction>()) {
			GameObject.Find("Player/Controls/BtLever/a").guiTexture.texture = Resources.Load("gui/topRightLever0", typeof (Texture2D)) as Texture2D;
			_btLeverScript.targetLever = null;
		}
	}

	
	
	
	/// <summary>
	/// Public entry point for the pull. It does nothing when the lever is disabled or this side is
	/// already at 1.
	/// </summary>
	public void AnimationStart () {
		if(notWork) {
			return;
		}
		
		if(intForDoor != 1) {
			// Reactivates every Transform gathered from respawnPack, the pack itself included,
			// before the pull.
			for(int i = 0; i < respawns.Length; i++) {
				respawns[i].gameObject.SetActive(true);
			}
			Transform hero = GameObject.Find("Player/Hero").transform;
			// Moves the hero onto the lever's x and z, keeping its own height, and turns it to the
			// lever's yaw plus 90; the handle is turned to yaw plus 180. For a lever at yaw 30,
			// the hero faces 120 and the handle 210.
			hero.position = new Vector3(transform.position.x, hero.position.y, transform.position.z);
			hero.rotation = Quaternion.Euler(new Vector3(0, transform.rotation.eulerAngles.y + 90, 0));
			
			lever.transform.rotation = Quaternion.Euler(new Vector3(0, transform.rotation.eulerAngles.y + 180, 0));
			
			hero.animation["pullLever"].speed = 0.9f;
			hero.animation.CrossFade("pullLever", 0.5f);
			lever.animation.CrossFade("idle", 0.5f);
			
			// Set before the coroutine starts, so a second call during the 0.7-second wait returns
			// early.
			intForDoor = 1;
			StartCoroutine(AniLeverDoor());
		}

	}
	
	
	

	/// <summary>
	/// Changes the icons at once, then starts the handle and door animations 0.7 seconds later.
	/// </summary>
	IEnumerator AniLeverDoor () {
		
		doorOpenIcon.renderer.material.mainTexture = Resources.Load("gui/doorUnlock", typeof (Texture2D)) as Texture2D;
		if(main == "a") {
			// The shared icon shows which side was pulled: topRightLever2 for 'a' and
			// topRightLever1 for 'b'. These are the same textures SettingDoor uses for counters 1
			// and 2.
			leverIcon.renderer.material.mainTexture = Resources.Load("gui/topRightLever2", typeof (Texture2D)) as Texture2D;
		} else {
			leverIcon.renderer.material.mainTexture = Resources.Load("gui/topRightLever1", typeof (Texture2D)) as Texture2D;
		}
		if(doorClose != null) {
			// The partner's lock shows locked because its door closes after the wait.
			doorCloseIcon.renderer.material.mainTexture = Resources.Load("gui/doorlock", typeof (Texture2D)) as Texture2D;
		}
		
		yield return new WaitForSeconds(0.7f);
		
		
		
		lever.animation.CrossFade("open");
		doorOpen.animation.CrossFade("open");
		
		if(doorClose != null) {
			// Marks the partner as 2, which lets it be pulled. Pulling it reverses this step,
			// opening its own door and closing this side's door.
			_leverScript.intForDoor = 2;
			doorClose.animation.CrossFade("close");
		}
		
	}
	
	
	
}
