/*
 * Places the player rig for whichever scene has just loaded, then shows or hides its on-screen
 * controls. Start compares the loaded scene name and the "preDungeon" PlayerPrefs string, which
 * names the area left last, to pick an anchor transform. The anchor is either a scene object named
 * after that area or, when no name matches, the child of "Device" named by the "spot" string. The
 * Hero is moved onto the anchor and the Mouse half a unit beside it, the follow camera and minimap
 * are reset, and "preDungeon" is cleared. On some paths the scene's doorNext component gets
 * nextBool raised, or GateInsideBool clears its insideBool a moment later. BtScaleFull or
 * BtScaleZero then sizes the Controls children, chosen by comparing the "story" int with a
 * per-scene threshold, while MenuStart leaves for the menu scene.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// All placement work happens once, in Start. The object carrying this component must also carry
/// guiFadeInOut, because Start reads that component from its own transform before anything else.
/// </summary>
public class guiDungeonSet : MonoBehaviour {
	/// <summary>
	/// Root transform of the active object named "Player". Every rig part (Hero, Mouse, Camera,
	/// MapCamera, Controls) is reached through FindChild on it, so the public BtScaleFull and
	/// BtScaleZero throw if they are called before Start has set this field.
	/// </summary>
	private Transform player;
	/// <summary>
	/// First camAction found in the scene. Start writes distance, height, offset and actAngle on it
	/// on every anchor-based path, so a scene that reaches those paths without a camAction throws
	/// there. The fixed-coordinate paths never touch it.
	/// </summary>
	private camAction cam;
	/// <summary>
	/// First hrMouse found in the scene. Only its mouseInt is written, and only on the path where
	/// story progress is below the scene's threshold.
	/// </summary>
	private hrMouse _mouse;
	/// <summary>
	/// bgDoorNext of the current scene, found under "Device/doorNext". It is a field rather than a
	/// local because GateInsideBool reads it only after its delay, once Start has already returned.
	/// </summary>
	private bgDoorNext _next;
	// Use this for initialization

	void Start()
	{
		// FindObjectOfType returns null when no such component is loaded, and these lookups run
		// only once. A camAction or hrMouse created later in the scene is therefore never picked
		// up by this component.
		cam = FindObjectOfType(typeof(camAction)) as camAction;
		_mouse = FindObjectOfType(typeof(hrMouse)) as hrMouse;
		// fadeSpeed is assigned before fadeInLoad is called, so the 0.5 value is already in place
		// when the fade-in is started.
		this.transform.GetComponent<guiFadeInOut>().fadeSpeed = 0.5f;
		this.transform.GetComponent<guiFadeInOut>().fadeInLoad();
		// GameObject.Find matches only active objects. If no active "Player" exists, reading
		// .transform throws and none of the placement below runs.
		player = GameObject.Find("Player").transform;
		
		
		// Anchor whose position the Hero takes. Every branch that reads it assigns it on all of
		// its paths first, which the compiler's definite-assignment check enforces. The
		// underscore-named scene never uses it.
		Transform _back;
		
		
		// Exact, case-sensitive match on the underscore spelling. This branch ignores preDungeon
		// and uses fixed coordinates for the camera, Hero and Mouse, and it hides every control.
		// It does not clear preDungeon, so the old value is still stored when the next scene
		// loads.
		if(Application.loadedLevelName == "Dungeon of Witch_4th")
		{
			// Minimap anchor shared by all "Dungeon of Witch" scenes. The Wood of Witch and every
			// later area use (47, 24, 49) instead.
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(2.67f, 10.8f, 35.06f);
					// The Camera child is placed and turned directly here. camAction's distance,
					// height, offset and actAngle are left as they were on this path.
					player.FindChild("Camera").position = new Vector3(33f, 2.748f, -1.634f);
			player.FindChild("Camera").rotation = Quaternion.Euler(19.6f, 90, 0);
				
				// Fixed spawn point, facing 315 degrees about Y. No anchor is looked up, so this
				// scene needs no object named after a neighbouring area for this path.
				player.FindChild("Hero").position = new Vector3(37.35f, 0.027f, -1.52f);
			player.FindChild("Hero").rotation = Quaternion.Euler(0,315,0);
			// Speed 1 plays the "run" clip at its authored rate, so a speed set on the clip
			// earlier does not carry over into this scene. The indexer throws if the Hero's
			// Animation has no clip named "run".
			player.FindChild("Hero").animation["run"].speed = 1;
			// Gives the Hero's hrAction the fader found on the object named "DungeonSet". Every
			// branch repeats this so that the reference points into the scene that has just
			// loaded.
			player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
		
			
			// Fixed Mouse spot about two units toward -X from the Hero, facing 90 degrees. It does
			// not copy the Hero's 315-degree facing, unlike the anchor-based paths.
			player.FindChild("Mouse").position = new Vector3(35.36f, 0, -2.23f);
			player.FindChild("Mouse").rotation = Quaternion.Euler(0,90,0);
			
			
			
			// The Controls children are collapsed to zero scale inline, with the same result as
			// BtScaleZero. _mouse.mouseInt is left untouched on this path.
			Transform _btA = player.FindChild("Controls/BtA");
			
				Vector3 scalez = Vector3.zero;
						
						player.FindChild("Controls/BtLever").localScale = scalez;
			player.FindChild("Controls/BtAction").localScale = scalez;
			player.FindChild("Controls/BtCompass").localScale = scalez;
			player.FindChild("Controls/BtC").localScale = scalez;
			player.FindChild("Controls/BtB").localScale = scalez;
			_btA.localScale = scalez;
			// A zero scale shrinks the joystick to nothing. This hides it while the object stays
			// active in the hierarchy.
			player.FindChild("Controls/JoystickCircle").localScale = Vector3.zero;
			
		
			// SleekInventory's static fields are written on every path. This path and the
			// "Floating Tower 4th" arrival use initiate 1, while every anchor-based arrival uses
			// 30.
			SleekInventory.menuInt = 2;
			SleekInventory.initiate = 1;
		}
		else if(Application.loadedLevelName == "Dungeon of Witch 4th")
		{
			// Arriving from "Dungeon of Witch 3rd", the Hero spawns on the scene object of that
			// name, facing 180 degrees (toward -Z). The door gets nextBool raised plus a delayed
			// insideBool reset.
			if(PlayerPrefs.GetString("preDungeon") == "Dungeon of Witch 3rd")
			{
				
				
				
				_back = GameObject.Find("Dungeon of Witch 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				// GetComponent returns null when the object lacks bgDoorNext, and GameObject.Find
				// returns null when "Device/doorNext" is missing. Either case makes the next line
				// throw.
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				// StartCoroutine runs GateInsideBool up to its first yield at once. insideBool is
				// cleared about 0.1 seconds of scaled time later, after Start has returned.
				StartCoroutine(GateInsideBool());
				
				// Cleared only after the comparison has been made. A later load that does not
				// store a new preDungeon therefore falls to the saved-spot path instead of
				// repeating this arrival.
				PlayerPrefs.SetString("preDungeon", string.Empty);
				
				
				
				player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(2.67f, 10.8f, 35.06f);
				// Follow-camera values shared by every anchor-based arrival in the file. actAngle
				// 3 is handed to camAction as is.
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				// The Hero takes the anchor's world position exactly. Facing comes only from the
				// rotation set in the branch above, so the anchor's own rotation is ignored.
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
				
				// The Mouse spawns half a unit along both +X and +Z from the anchor. An anchor at
				// (10, 0, 4) puts it at (10.5, 0, 4.5), with y copied so it stands at the same
				// height.
				player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f,
					_back.position.y, _back.position.z + 0.5f);
				// The Mouse copies the Hero's rotation. This has to come after the branch's Hero
				// rotation is set, or it would copy the facing left over from before the load.
				player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
				
				// Switches on the MapCamera's Camera component for anchor-based arrivals. The
				// fixed-coordinate paths leave it as it was.
				player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
				// No story check is made in this scene, so the controls are always shown on the
				// anchor-based paths.
				BtScaleFull();
				
			
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Floating Tower 4th")
			{
				// Arriving from "Floating Tower 4th" repeats the fixed setup of the
				// underscore-named scene: a fixed camera pose, the Hero at (37.35, 0.027, -1.52),
				// all controls hidden and initiate 1. preDungeon is not cleared on this path.
				player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(2.67f, 10.8f, 35.06f);
					player.FindChild("Camera").position = new Vector3(33f, 2.748f, -1.634f);
			player.FindChild("Camera").rotation = Quaternion.Euler(19.6f, 90, 0);
				
				player.FindChild("Hero").position = new Vector3(37.35f, 0.027f, -1.52f);
			player.FindChild("Hero").rotation = Quaternion.Euler(0,315,0);
			player.FindChild("Hero").animation["run"].speed = 1;
			player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
		
			
			player.FindChild("Mouse").position = new Vector3(35.36f, 0, -2.23f);
			player.FindChild("Mouse").rotation = Quaternion.Euler(0,90,0);
			
			
			
			Transform _btA = player.FindChild("Controls/BtA");
			
				Vector3 scalez = Vector3.zero;
						
						player.FindChild("Controls/BtLever").localScale = scalez;
			player.FindChild("Controls/BtAction").localScale = scalez;
			player.FindChild("Controls/BtCompass").localScale = scalez;
			player.FindChild("Controls/BtC").localScale = scalez;
			player.FindChild("Controls/BtB").localScale = scalez;
			_btA.localScale = scalez;
			player.FindChild("Controls/JoystickCircle").localScale = Vector3.zero;
			
		
			SleekInventory.menuInt = 2;
			SleekInventory.initiate = 1;
			}
			else
			{
				// Fallback when preDungeon names no listed neighbour. The anchor is the child of
				// "Device" named by the "spot" string, and if that object does not exist, Find
				// returns null and reading .transform throws.
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				
				// On this saved-spot path the door is looked up and GateInsideBool is started, but
				// nextBool is left as it was. Later scenes' saved-spot paths do not look up the
				// door at all.
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				PlayerPrefs.SetString("preDungeon", string.Empty);
				
				
				
				player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(2.67f, 10.8f, 35.06f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
				
				player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f,
					_back.position.y, _back.position.z + 0.5f);
				player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
				
				player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
				BtScaleFull();
				
			}
		}
		else if(Application.loadedLevelName == "Dungeon of Witch 3rd")
		{
			// In this scene the three paths only choose the anchor, the Hero's facing and the door
			// flags. Everything after the if/else chain, from clearing preDungeon onward, is
			// shared by all three.
			if(PlayerPrefs.GetString("preDungeon") == "Dungeon of Witch 2nd")
			{
				
				
				
				_back = GameObject.Find("Dungeon of Witch 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				// nextBool is raised only on each scene's first branch. The second branch starts
				// GateInsideBool without touching nextBool.
				_next.nextBool = true;
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Dungeon of Witch 4th" || PlayerPrefs.GetString("preDungeon") == "Dungeon of Witch_4th")
			{
				// Both spellings of the fourth-floor name reach this branch. Leaving either
				// variant of that scene places the Hero on the object named "Dungeon of Witch
				// 4th", facing 0 degrees (toward +Z).
				_back = GameObject.Find("Dungeon of Witch 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				
				// This saved-spot fallback does not touch the door. _next keeps whatever value it
				// already held and no coroutine is started.
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						// Runs after whichever branch was taken, so every arrival into this scene
						// clears preDungeon once.
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(2.67f, 10.8f, 35.06f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				// By this point one of the three branches has set _back. A Find miss in any of
				// them throws before this line is reached.
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			// Same +0.5 offset on X and Z as the other anchor-based arrivals, with y copied from
			// the anchor.
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Story gate: a stored "story" below 2 hides the controls and sets mouseInt to 1, and
			// 2 or more shows them. GetInt returns 0 for a key never saved, so a fresh profile
			// takes the hiding path.
			if(PlayerPrefs.GetInt("story") < 2)
			{
				
				
				// Written only on the hiding path. When the controls are shown, mouseInt keeps
				// whatever value it had before.
				_mouse.mouseInt = 1;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Dungeon of Witch 2nd")
		{
			// The same three-way choice as the scene above: "Dungeon of Witch 1st" takes the
			// nextBool path and "Dungeon of Witch 3rd" the coroutine-only path. The saved spot
			// faces 0 degrees.
			if(PlayerPrefs.GetString("preDungeon") == "Dungeon of Witch 1st")
			{
				
				
				
				_back = GameObject.Find("Dungeon of Witch 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Dungeon of Witch 3rd")
			{
				
				
				
				_back = GameObject.Find("Dungeon of Witch 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(2.67f, 10.8f, 35.06f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// The threshold rises to 3 here and mouseInt becomes 9. A save with story 2 therefore
			// still hides the controls in this scene although it shows them in "Dungeon of Witch
			// 3rd".
			if(PlayerPrefs.GetInt("story") < 3)
			{
				
				
				_mouse.mouseInt = 9;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Dungeon of Witch 1st")
		{
			// Arriving from "Wood of Witch", the Hero faces 180 degrees and the door gets both
			// nextBool and the delayed reset. Arriving from "Dungeon of Witch 2nd", the Hero faces
			// 0 degrees and only the reset runs.
			if(PlayerPrefs.GetString("preDungeon") == "Wood of Witch")
			{
				
				
				
				_back = GameObject.Find("Wood of Witch").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Dungeon of Witch 2nd")
			{
				
				
				
				_back = GameObject.Find("Dungeon of Witch 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(2.67f, 10.8f, 35.06f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 4 with mouseInt 22. A save with story 3 hides the controls here but shows
			// them one scene deeper in "Dungeon of Witch 2nd", whose threshold is 3.
			if(PlayerPrefs.GetInt("story") < 4)
			{
				
				
				_mouse.mouseInt = 22;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Wood of Witch")
		{
			// From "Dungeon of Witch 1st" the Hero faces 225 degrees and nextBool is raised. No
			// GateInsideBool is started on this branch, so this script does not reset insideBool
			// here.
			if(PlayerPrefs.GetString("preDungeon") == "Dungeon of Witch 1st")
			{
				
				
				
				_back = GameObject.Find("Dungeon of Witch 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,225,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Karon Village")
			{
				
				
				
				// Arriving from "Karon Village" faces 180 degrees and starts only the delayed
				// reset. The saved-spot fallback below also faces 180 degrees in this scene.
				_back = GameObject.Find("Karon Village").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			// Switches the minimap anchor to (47, 24, 49). Every scene handled from here to the
			// end of Start uses this value.
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 5 with mouseInt 34, a value many of the later scenes reuse.
			if(PlayerPrefs.GetInt("story") < 5)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Karon Village")
		{
			// This scene never looks up a door on any path: there is no _next lookup, no nextBool
			// and no coroutine. It therefore needs no "Device/doorNext" object.
			if(PlayerPrefs.GetString("preDungeon") == "Wood of Witch")
			{
				
				
				
				_back = GameObject.Find("Wood of Witch").transform;
				// 225 degrees for the arrival from "Wood of Witch". The other named arrivals use
				// 315 for "Forgotten Cemetery" and 45 for the palace, and the saved spot uses 180.
				player.FindChild("Hero").rotation = Quaternion.Euler(0,225,0);
				
				
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Forgotten Cemetery")
			{
				
				
				
				_back = GameObject.Find("Forgotten Cemetery").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,315,0);
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Karon Palace 1st")
			{
				
				
				
				_back = GameObject.Find("Karon Palace 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,45,0);
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Karon Palace 4th")
			{
				
				
				
				// The "Karon Palace 4th" arrival reuses the "Karon Palace 1st" anchor and its
				// 45-degree facing, so both palace arrivals land on the same spot.
				_back = GameObject.Find("Karon Palace 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,45,0);
				
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				
				
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
			// This is the only anchor-based scene that also turns the Camera child directly, here
			// to 270 degrees about Y, alongside the camAction values.
			player.FindChild("Camera").rotation = Quaternion.Euler(0,270,0);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			// The Mouse offset is mirrored on X in this scene. An anchor at (10, 0, 4) gives (9.5,
			// 0, 4.5), half a unit toward -X instead of +X.
			player.FindChild("Mouse").position = new Vector3(_back.position.x - 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 6 with mouseInt 46. Progress below 6 hides the controls in this scene.
			if(PlayerPrefs.GetInt("story") < 6)
			{
				
				
				_mouse.mouseInt = 46;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Karon Palace 1st")
		{
			// Entering from "Karon Village", the Hero faces 0 degrees and nextBool is raised
			// without the delayed reset. From "Karon Palace 2nd" it faces 180 degrees with the
			// reset only.
			if(PlayerPrefs.GetString("preDungeon") == "Karon Village")
			{
				
				
				
				_back = GameObject.Find("Karon Village").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Karon Palace 2nd")
			{
				
				
				
				_back = GameObject.Find("Karon Palace 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				// The coroutine reads _next only after its delay. _next was assigned just above,
				// so it resets this scene's door.
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
						
						
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 7 with mouseInt 56.
			if(PlayerPrefs.GetInt("story") < 7)
			{
				
				
				_mouse.mouseInt = 56;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Karon Palace 2nd")
		{
			// The palace floors flip the usual facings: the first branch faces 0 degrees with
			// nextBool, and the second faces 180 degrees with the delayed reset. The saved spot
			// faces 0 degrees.
			if(PlayerPrefs.GetString("preDungeon") == "Karon Palace 1st")
			{
				
				
				
				_back = GameObject.Find("Karon Palace 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Karon Palace 3rd")
			{
				
				
				
				_back = GameObject.Find("Karon Palace 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 8 with mouseInt 62.
			if(PlayerPrefs.GetInt("story") < 8)
			{
				
				
				_mouse.mouseInt = 62;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Karon Palace 3rd")
		{
			// From "Karon Palace 2nd" the Hero faces 0 degrees with nextBool. From "Karon Palace
			// 4th" it faces 180 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Karon Palace 2nd")
			{
				
				
				
				_back = GameObject.Find("Karon Palace 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Karon Palace 4th")
			{
				
				
				
				_back = GameObject.Find("Karon Palace 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 9 with mouseInt 70.
			if(PlayerPrefs.GetInt("story") < 9)
			{
				
				
				_mouse.mouseInt = 70;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Karon Palace 4th")
		{
			if(PlayerPrefs.GetString("preDungeon") == "Karon Palace 3rd")
			{
				
				
				
				_back = GameObject.Find("Karon Palace 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Forgotten Cemetery")
			{
				
				
				
				// Arriving from "Forgotten Cemetery" faces 180 degrees and starts the delayed
				// reset. The saved-spot fallback faces 0 degrees.
				_back = GameObject.Find("Forgotten Cemetery").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 10 with mouseInt 78, the last distinct mouseInt value. Every scene after
			// this one writes 34.
			if(PlayerPrefs.GetInt("story") < 10)
			{
				
				
				_mouse.mouseInt = 78;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Forgotten Cemetery")
		{
			// From "Karon Village" the Hero faces 180 degrees with nextBool. From "Underground
			// Cemetery 1st" it faces 225 degrees with the delayed reset only.
			if(PlayerPrefs.GetString("preDungeon") == "Karon Village")
			{
				
				
				
				_back = GameObject.Find("Karon Village").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Underground Cemetery 1st")
			{
				
				
				
				_back = GameObject.Find("Underground Cemetery 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,225,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// From this scene through "Floating Tower 4th", every gate writes mouseInt 34. Only
			// the story threshold changes, rising by one per scene, here to 11.
			if(PlayerPrefs.GetInt("story") < 11)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Underground Cemetery 1st")
		{
			// The underground floors follow the palace pattern: the first branch faces 0 degrees
			// with nextBool, the second faces 180 degrees with the delayed reset, and the saved
			// spot faces 0 degrees.
			if(PlayerPrefs.GetString("preDungeon") == "Forgotten Cemetery")
			{
				
				
				
				_back = GameObject.Find("Forgotten Cemetery").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Underground Cemetery 2nd")
			{
				
				
				
				_back = GameObject.Find("Underground Cemetery 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 12. A save with story 11 shows controls in "Forgotten Cemetery" but hides
			// them here.
			if(PlayerPrefs.GetInt("story") < 12)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Underground Cemetery 2nd")
		{
			// From "Underground Cemetery 1st" the Hero faces 0 degrees with nextBool. From
			// "Underground Cemetery 3rd" it faces 180 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Underground Cemetery 1st")
			{
				
				
				
				_back = GameObject.Find("Underground Cemetery 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Underground Cemetery 3rd")
			{
				
				
				
				_back = GameObject.Find("Underground Cemetery 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 13.
			if(PlayerPrefs.GetInt("story") < 13)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Underground Cemetery 3rd")
		{
			// From "Underground Cemetery 2nd" the Hero faces 0 degrees with nextBool. From
			// "Underground Cemetery 4th" it faces 180 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Underground Cemetery 2nd")
			{
				
				
				
				_back = GameObject.Find("Underground Cemetery 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Underground Cemetery 4th")
			{
				
				
				
				_back = GameObject.Find("Underground Cemetery 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 14.
			if(PlayerPrefs.GetInt("story") < 14)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Underground Cemetery 4th")
		{
			// From "Underground Cemetery 3rd" the Hero faces 0 degrees with nextBool. From "Land
			// of Ice" it faces 180 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Underground Cemetery 3rd")
			{
				
				
				
				_back = GameObject.Find("Underground Cemetery 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Land of Ice")
			{
				
				
				
				_back = GameObject.Find("Land of Ice").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Worked example: with story 15 this check (15 < 15) is false and the controls are
			// shown. The same save entering "Land of Ice", threshold 16, hides them.
			if(PlayerPrefs.GetInt("story") < 15)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Land of Ice")
		{
			// The facings swap back here: from "Underground Cemetery 4th" the Hero faces 180
			// degrees with nextBool, and from "Cristal Village" 0 degrees with the delayed reset.
			// The saved spot faces 180 degrees.
			if(PlayerPrefs.GetString("preDungeon") == "Underground Cemetery 4th")
			{
				
				
				
				_back = GameObject.Find("Underground Cemetery 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Cristal Village")
			{
				
				
				
				_back = GameObject.Find("Cristal Village").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 16.
			if(PlayerPrefs.GetInt("story") < 16)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Cristal Village")
		{
			// Like "Karon Village", this scene never looks up a door. Each named arrival only sets
			// the anchor and the facing: 180 degrees from "Land of Ice" or "Swamp of Witch", and 0
			// degrees for the palace.
			if(PlayerPrefs.GetString("preDungeon") == "Land of Ice")
			{
				
				
				
				_back = GameObject.Find("Land of Ice").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Swamp of Witch")
			{
				
				
				
				_back = GameObject.Find("Swamp of Witch").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Cristal Palace 1st")
			{
				
				
				
				_back = GameObject.Find("Cristal Palace 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Cristal Palace 4th")
			{
				
				
				
				// This palace arrival uses the "Cristal Palace 1st" anchor, the same spot as the
				// first-floor arrival.
				_back = GameObject.Find("Cristal Palace 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				
				
				
			}
			else
			{
				// An unmatched preDungeon lands on the saved spot, facing 180 degrees.
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				
				
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 17.
			if(PlayerPrefs.GetInt("story") < 17)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Cristal Palace 1st")
		{
			// From "Cristal Village" the Hero faces 180 degrees with nextBool. From "Cristal
			// Palace 2nd" it faces 0 degrees with the delayed reset, and the saved spot faces 180
			// degrees.
			if(PlayerPrefs.GetString("preDungeon") == "Cristal Village")
			{
				
				
				
				_back = GameObject.Find("Cristal Village").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Cristal Palace 2nd")
			{
				
				
				
				_back = GameObject.Find("Cristal Palace 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 18.
			if(PlayerPrefs.GetInt("story") < 18)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Cristal Palace 2nd")
		{
			// From "Cristal Palace 1st" the Hero faces 180 degrees with nextBool. From "Cristal
			// Palace 3rd" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Cristal Palace 1st")
			{
				
				
				
				_back = GameObject.Find("Cristal Palace 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Cristal Palace 3rd")
			{
				
				
				
				_back = GameObject.Find("Cristal Palace 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 19.
			if(PlayerPrefs.GetInt("story") < 19)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Cristal Palace 3rd")
		{
			// From "Cristal Palace 2nd" the Hero faces 180 degrees with nextBool. From "Cristal
			// Palace 4th" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Cristal Palace 2nd")
			{
				
				
				
				_back = GameObject.Find("Cristal Palace 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Cristal Palace 4th")
			{
				
				
				
				_back = GameObject.Find("Cristal Palace 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 20.
			if(PlayerPrefs.GetInt("story") < 20)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Cristal Palace 4th")
		{
			// From "Cristal Palace 3rd" the Hero faces 180 degrees with nextBool. From "Swamp of
			// Witch" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Cristal Palace 3rd")
			{
				
				
				
				_back = GameObject.Find("Cristal Palace 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Swamp of Witch")
			{
				
				
				
				_back = GameObject.Find("Swamp of Witch").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 21.
			if(PlayerPrefs.GetInt("story") < 21)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Swamp of Witch")
		{
			// From "Cristal Village" the Hero faces 180 degrees with nextBool. From "Tower of
			// Witch 1st" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Cristal Village")
			{
				
				
				
				_back = GameObject.Find("Cristal Village").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Tower of Witch 1st")
			{
				
				
				
				_back = GameObject.Find("Tower of Witch 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 22.
			if(PlayerPrefs.GetInt("story") < 22)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Tower of Witch 1st")
		{
			// From "Swamp of Witch" the Hero faces 180 degrees with nextBool. From "Tower of Witch
			// 2nd" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Swamp of Witch")
			{
				
				
				
				_back = GameObject.Find("Swamp of Witch").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Tower of Witch 2nd")
			{
				
				
				
				_back = GameObject.Find("Tower of Witch 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 23.
			if(PlayerPrefs.GetInt("story") < 23)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Tower of Witch 2nd")
		{
			// From "Tower of Witch 1st" the Hero faces 180 degrees with nextBool. From "Tower of
			// Witch 3rd" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Tower of Witch 1st")
			{
				
				
				
				_back = GameObject.Find("Tower of Witch 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Tower of Witch 3rd")
			{
				
				
				
				_back = GameObject.Find("Tower of Witch 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 24.
			if(PlayerPrefs.GetInt("story") < 24)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Tower of Witch 3rd")
		{
			// From "Tower of Witch 2nd" the Hero faces 180 degrees with nextBool. From "Tower of
			// Witch 4th" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Tower of Witch 2nd")
			{
				
				
				
				_back = GameObject.Find("Tower of Witch 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Tower of Witch 4th")
			{
				
				
				
				_back = GameObject.Find("Tower of Witch 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 25.
			if(PlayerPrefs.GetInt("story") < 25)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Tower of Witch 4th")
		{
			// From "Tower of Witch 3rd" the Hero faces 180 degrees with nextBool. From "Plain of
			// Death" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Tower of Witch 3rd")
			{
				
				
				
				_back = GameObject.Find("Tower of Witch 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Plain of Death")
			{
				
				
				
				_back = GameObject.Find("Plain of Death").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 26.
			if(PlayerPrefs.GetInt("story") < 26)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Plain of Death")
		{
			// From "Tower of Witch 4th" the Hero faces 180 degrees with nextBool. From "Tower of
			// Death 1st" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Tower of Witch 4th")
			{
				
				
				
				_back = GameObject.Find("Tower of Witch 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Tower of Death 1st")
			{
				
				
				
				_back = GameObject.Find("Tower of Death 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 27.
			if(PlayerPrefs.GetInt("story") < 27)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Tower of Death 1st")
		{
			// From "Plain of Death" the Hero faces 180 degrees with nextBool. From "Tower of Death
			// 2nd" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Plain of Death")
			{
				
				
				
				_back = GameObject.Find("Plain of Death").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Tower of Death 2nd")
			{
				
				
				
				_back = GameObject.Find("Tower of Death 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 28.
			if(PlayerPrefs.GetInt("story") < 28)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Tower of Death 2nd")
		{
			// From "Tower of Death 1st" the Hero faces 180 degrees with nextBool. From "Tower of
			// Death 3rd" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Tower of Death 1st")
			{
				
				
				
				_back = GameObject.Find("Tower of Death 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Tower of Death 3rd")
			{
				
				
				
				_back = GameObject.Find("Tower of Death 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 29.
			if(PlayerPrefs.GetInt("story") < 29)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Tower of Death 3rd")
		{
			// From "Tower of Death 2nd" the Hero faces 180 degrees with nextBool. From "Tower of
			// Death 4th" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Tower of Death 2nd")
			{
				
				
				
				_back = GameObject.Find("Tower of Death 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Tower of Death 4th")
			{
				
				
				
				_back = GameObject.Find("Tower of Death 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 30.
			if(PlayerPrefs.GetInt("story") < 30)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Tower of Death 4th")
		{
			// From "Tower of Death 3rd" the Hero faces 180 degrees with nextBool. From "Holy
			// Road" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Tower of Death 3rd")
			{
				
				
				
				_back = GameObject.Find("Tower of Death 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Holy Road")
			{
				
				
				
				_back = GameObject.Find("Holy Road").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 31.
			if(PlayerPrefs.GetInt("story") < 31)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Holy Road")
		{
			// From "Tower of Death 4th" the Hero faces 180 degrees with nextBool. From "Holy
			// Village" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Tower of Death 4th")
			{
				
				
				
				_back = GameObject.Find("Tower of Death 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Holy Village")
			{
				
				
				
				_back = GameObject.Find("Holy Village").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 32.
			if(PlayerPrefs.GetInt("story") < 32)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Holy Village")
		{
			// The third scene with no door lookup on any path. The castle arrivals face 180
			// degrees, "Holy Road" and "Floating Mountain" face 0 degrees, and the saved spot
			// faces 180 degrees.
			if(PlayerPrefs.GetString("preDungeon") == "Holy Castle 1st")
			{
				
				
				
				_back = GameObject.Find("Holy Castle 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Holy Castle 4th")
			{
				
				
				
				_back = GameObject.Find("Holy Castle 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Holy Road")
			{
				
				
				
				_back = GameObject.Find("Holy Road").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Floating Mountain")
			{
				
				
				
				// Arriving from "Floating Mountain" anchors on that object's position, facing 0
				// degrees.
				_back = GameObject.Find("Floating Mountain").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 33.
			if(PlayerPrefs.GetInt("story") < 33)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Holy Castle 1st")
		{
			// From "Holy Village" the Hero faces 180 degrees with nextBool. From "Holy Castle 2nd"
			// it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Holy Village")
			{
				
				
				
				_back = GameObject.Find("Holy Village").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Holy Castle 2nd")
			{
				
				
				
				_back = GameObject.Find("Holy Castle 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 34.
			if(PlayerPrefs.GetInt("story") < 34)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Holy Castle 2nd")
		{
			// From "Holy Castle 1st" the Hero faces 180 degrees with nextBool. From "Holy Castle
			// 3rd" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Holy Castle 1st")
			{
				
				
				
				_back = GameObject.Find("Holy Castle 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Holy Castle 3rd")
			{
				
				
				
				_back = GameObject.Find("Holy Castle 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 35.
			if(PlayerPrefs.GetInt("story") < 35)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Holy Castle 3rd")
		{
			// Here the nextBool path is the arrival from "Holy Castle 4th" and the reset-only path
			// the arrival from "Holy Castle 2nd". Facings follow the branch position, 180 then 0
			// degrees, not the source floor.
			if(PlayerPrefs.GetString("preDungeon") == "Holy Castle 4th")
			{
				
				
				
				_back = GameObject.Find("Holy Castle 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Holy Castle 2nd")
			{
				
				
				
				_back = GameObject.Find("Holy Castle 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 36.
			if(PlayerPrefs.GetInt("story") < 36)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Holy Castle 4th")
		{
			// From "Holy Castle 3rd" the Hero faces 180 degrees with nextBool. From "Holy Village"
			// it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Holy Castle 3rd")
			{
				
				
				
				_back = GameObject.Find("Holy Castle 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Holy Village")
			{
				
				
				
				_back = GameObject.Find("Holy Village").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 37.
			if(PlayerPrefs.GetInt("story") < 37)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Floating Mountain")
		{
			// This scene uses 135 degrees for both the "Holy Castle 4th" arrival with nextBool and
			// the saved-spot fallback. The arrival from "Floating Tower 1st" faces 0 degrees with
			// the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Holy Castle 4th")
			{
				
				
				
				_back = GameObject.Find("Holy Castle 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,135,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Floating Tower 1st")
			{
				
				
				
				_back = GameObject.Find("Floating Tower 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,135,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 38.
			if(PlayerPrefs.GetInt("story") < 38)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Floating Tower 1st")
		{
			// From "Floating Mountain" the Hero faces 180 degrees with nextBool. From "Floating
			// Tower 2nd" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Floating Mountain")
			{
				
				
				
				_back = GameObject.Find("Floating Mountain").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Floating Tower 2nd")
			{
				
				
				
				_back = GameObject.Find("Floating Tower 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 39.
			if(PlayerPrefs.GetInt("story") < 39)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Floating Tower 2nd")
		{
			// From "Floating Tower 1st" the Hero faces 180 degrees with nextBool. From "Floating
			// Tower 3rd" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Floating Tower 1st")
			{
				
				
				
				_back = GameObject.Find("Floating Tower 1st").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Floating Tower 3rd")
			{
				
				
				
				_back = GameObject.Find("Floating Tower 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 40.
			if(PlayerPrefs.GetInt("story") < 40)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Floating Tower 3rd")
		{
			// From "Floating Tower 2nd" the Hero faces 180 degrees with nextBool. From "Floating
			// Tower 4th" it faces 0 degrees with the delayed reset.
			if(PlayerPrefs.GetString("preDungeon") == "Floating Tower 2nd")
			{
				
				
				
				_back = GameObject.Find("Floating Tower 2nd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Floating Tower 4th")
			{
				
				
				
				_back = GameObject.Find("Floating Tower 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// Gate at 41.
			if(PlayerPrefs.GetInt("story") < 41)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
		else if(Application.loadedLevelName == "Floating Tower 4th")
		{
			// From "Floating Tower 3rd" the Hero faces 180 degrees with nextBool. From "Dungeon of
			// Witch 4th" it faces 0 degrees with the delayed reset, the counterpart of that
			// scene's fixed-coordinate "Floating Tower 4th" path.
			if(PlayerPrefs.GetString("preDungeon") == "Floating Tower 3rd")
			{
				
				
				
				_back = GameObject.Find("Floating Tower 3rd").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				_next.nextBool = true;
				
				
			}
			else if(PlayerPrefs.GetString("preDungeon") == "Dungeon of Witch 4th")
			{
				
				
				
				_back = GameObject.Find("Dungeon of Witch 4th").transform;
				player.FindChild("Hero").rotation = Quaternion.Euler(0,0,0);
				_next = GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>();
				
				StartCoroutine(GateInsideBool());
				
				
			}
			else
			{
				_back = GameObject.Find("Device/" +PlayerPrefs.GetString("spot")).transform;
				
				player.FindChild("Hero").rotation = Quaternion.Euler(0,180,0);
			}
						
						PlayerPrefs.SetString("preDungeon", string.Empty);
			
			player.FindChild("MapCamera").GetComponent<camMinimap>().bigCamPosition
					= new Vector3(47f, 24f, 49f);
				cam.distance = 5f;
				cam.height = 2.5f;
				cam.offset = 0f;
				cam.actAngle = 3;
				player.FindChild("Hero").position = _back.position;
				player.FindChild("Hero").animation["run"].speed = 1;
				player.FindChild("Hero").GetComponent<hrAction>()._fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
				
			
			player.FindChild("Mouse").position = new Vector3(_back.position.x + 0.5f, _back.position.y, _back.position.z + 0.5f);
			player.FindChild("Mouse").rotation = player.FindChild("Hero").rotation;
			
			player.FindChild("MapCamera").transform.camera.enabled = true;
			
				SleekInventory.menuInt = 2;
				SleekInventory.initiate = 30;
			// The last and highest gate, at 42. A scene name matched by none of the branches skips
			// all placement and leaves the controls as they were.
			if(PlayerPrefs.GetInt("story") < 42)
			{
				
				
				_mouse.mouseInt = 34;
				
				BtScaleZero();			
			}
			else
			{
				BtScaleFull();
			}
		}
	}
	
	/// <summary>
	/// Waits 0.1 seconds of scaled time, then clears insideBool on whatever _next holds at that
	/// moment. If Time.timeScale is 0 the wait does not finish. Destroying this object or
	/// deactivating it before then stops the coroutine, leaving insideBool set.
	/// </summary>
	IEnumerator GateInsideBool()
	{
		
		yield return new WaitForSeconds (0.1f);
		_next.insideBool = false;
	}
	
	/// <summary>
	/// Goes back to the scene "1mainMenu". It destroys the Player object, stores "start" as 1 in
	/// PlayerPrefs, then requests the level load. Destroy takes effect at the end of the current
	/// frame, so the rig still exists for the rest of this frame.
	/// </summary>
	public void MenuStart(){
		Destroy(GameObject.Find("Player"));
		PlayerPrefs.SetInt("start",1);
		
		Application.LoadLevel ("1mainMenu");
	}
	

		
	
	/// <summary>
	/// Restores the controls to visible sizes. Each button's X scale is a fixed fraction, and its Y
	/// scale is that fraction times the screen's width-to-height ratio. At 1920x1080 the ratio is
	/// about 1.778, giving a Y of about 0.128 for BtA, BtB and BtC and about 0.085 for BtLever,
	/// BtAction and BtCompass.
	/// </summary>
	public void BtScaleFull(){
		Transform _btA = player.FindChild("Controls/BtA");
		
		
		Vector3 scalea = new Vector3(0.072f,0.072f*Screen.width/Screen.height,1);
		// Chained assignment: BtB receives scalea first, and the value of that assignment is then
		// stored into BtC, so both get the same scale.
		player.FindChild("Controls/BtC").localScale = 
			player.FindChild("Controls/BtB").localScale = scalea;
		_btA.localScale = scalea;
		
		Transform _btCom = player.FindChild("Controls/BtCompass");
		// The smaller group at 0.048 is computed with the same aspect factor, so both groups
		// stretch equally when the screen shape changes.
		Vector3 scaleb = new Vector3(0.048f,0.048f*Screen.width/Screen.height,1);
		player.FindChild("Controls/BtLever").localScale =
			player.FindChild("Controls/BtAction").localScale = scaleb;
		_btCom.localScale = scaleb;
		
		
		
		// The joystick goes back to unit scale with no aspect correction, unlike the six buttons.
		player.FindChild("Controls/JoystickCircle").localScale = new Vector3(1,1,1);

	}
	
	/// <summary>
	/// Collapses the joystick and all six buttons to zero scale, hiding them without deactivating
	/// their objects. Like BtScaleFull, it needs player to be set and every Controls child to
	/// exist, because FindChild returns null for a missing path and the scale write then throws.
	/// </summary>
	public void BtScaleZero(){
		Transform _btA = player.FindChild("Controls/BtA");
		
		Vector3 scalez = Vector3.zero;
		player.FindChild("Controls/JoystickCircle").localScale = scalez;
		
		player.FindChild("Controls/BtLever").localScale = scalez;
		player.FindChild("Controls/BtAction").localScale = scalez;
		player.FindChild("Controls/BtCompass").localScale = scalez;
		
		
		player.FindChild("Controls/BtC").localScale = scalez;
		player.FindChild("Controls/BtB").localScale = scalez;
		
		_btA.localScale = scalez;

	}
}
