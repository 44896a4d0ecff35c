/*
 * Runs a camera that shows a small overhead map following the hero in the top-right corner, and
 * lets the player swap it for a paused full-screen map and back. Start finds the hero and the
 * inventory component and sets up minimap mode. FixedUpdate keeps the camera above the hero while
 * the static miniBool is true. OnGUI draws the map buttons, a location caption and an exit
 * confirmation box, in one of three language branches picked by the "language" PlayerPrefs value.
 * Confirming exit starts LoadMenu, which fades out through components on the "DungeonSet" object
 * and then calls MenuStart there.
 */
using UnityEngine;
using System.Collections;

public class camMinimap : MonoBehaviour {
    
    /// <summary>
    /// Played by PlayOneShot when the map is opened or closed, and only if the "effect" preference
    /// is 1. The audio property needs an AudioSource on this object.
    /// </summary>
    public AudioClip sound;
    /// <summary>
    /// Played by the exit button and by both confirmation buttons, with the same "effect" check.
    /// </summary>
    public AudioClip click;
	/// <summary>
	/// The hero's transform, found by path in Start. FixedUpdate reads its x and z to place the
	/// minimap camera.
	/// </summary>
	private Transform target;
	/// <summary>
	/// True in minimap mode and false in full-map mode. It is static, so every instance and other
	/// classes share one value, and Start sets it back to true.
	/// </summary>
	public static bool miniBool;
	/// <summary>
	/// Shows the exit confirmation box while true. Only the exit button in full-map mode sets it.
	/// Returning to the minimap and pressing No clear it.
	/// </summary>
	private bool exitBool;
	/// <summary>
	/// Set by LoadMenu, and tested before the coroutine is started, so repeated Yes presses during
	/// the fade do not start a second one. Nothing shown here resets it.
	/// </summary>
	public bool exitBoolFin;
	/// <summary>
	/// World position the camera jumps to when the full map opens. Returning does not restore the
	/// old position, because FixedUpdate resumes following the hero.
	/// </summary>
	public Vector3 bigCamPosition;
	/// <summary>
	/// Orthographic size used for the full map, replacing the minimap's fixed 18.
	/// </summary>
	public float bigCamSize;
	
	/// <summary>
	/// Assigned only inside LoadMenu, from the "DungeonSet" object.
	/// </summary>
	private guiFadeInOut _fadeScript;
	/// <summary>
	/// The hero's hrAction. OnGUI draws nothing while its deadBool is true.
	/// </summary>
	private hrAction _hrScript;
	/// <summary>
	/// Supplies the localized text arrays itemInformKor and itemInformJpn, which OnGUI reads by
	/// fixed index up to 83. Each array needs at least 84 entries.
	/// </summary>
	private SleekInventory _sleekScript;
	
	/// <summary>
	/// Puts the camera in minimap mode. A scene without a "Player/Hero" object makes the transform
	/// access throw here, and nothing after it runs.
	/// </summary>
	void Start () {
		
		miniBool = true;
		target = GameObject.Find("Player/Hero").transform;
		_hrScript = target.GetComponent<hrAction>();
		_sleekScript = FindObjectOfType(typeof(SleekInventory)) as SleekInventory;
		// Height is fixed at 10.8 and only x and z follow the hero, so the overhead view keeps the
		// same framing.
		transform.position = new Vector3(target.position.x, 10.8f, target.position.z);
		transform.GetComponent<Camera>().orthographicSize = 18.0f;
		// The viewport starts at 80% across and 80% up. Its width and height of 1 run past the
		// screen edge, so only the top-right fifth of the screen in each direction shows the map.
		transform.GetComponent<Camera>().camera.rect = new Rect (0.8f, 0.8f , 1, 1);
	}
	
	/// <summary>
	/// While the full map is open, Time.timeScale is 0, so this physics step does not run and the
	/// camera stays at bigCamPosition.
	/// </summary>
	void FixedUpdate () {
		
		// The camera is repositioned only in minimap mode. Once the map is closed, the next
		// physics step snaps it back over the hero.
		if(miniBool == true) {
			transform.position = new Vector3(target.position.x, 10.8f, target.position.z);
		}
	}

	/// <summary>
	/// OnGUI still runs while Time.timeScale is 0, which is why the full-map buttons work while the
	/// game is paused.
	/// </summary>
	void OnGUI () {
		
		// Four early exits hide all map GUI: the stats view is open, the hero is dead, this camera
		// is disabled, or the game is stopped.
		if(camStats.statsBool == true) {
			return;
		}
		
		if(_hrScript.deadBool == true) {
			return;
		}
		
		if(transform.camera.enabled == false) {
			return;
		}
		
		if(guiBtAction.gameStop == true) {
			return;
		}
		
		// The skin is loaded from Resources on every OnGUI call. A GUI.depth of -1 draws these
		// controls above GUI scripts at the default depth of 0.
		GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
		GUI.depth = -1;
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		
		// GUIStyle is a reference type, so this is the skin's own label style, and setting its
		// font size changes the skin itself.
		GUIStyle textStyle = GUI.skin.label;
		
		int getPlayerLanguage;
		string locationKor;
		string locationJpn;
		
		// Font size is 2% of screen width, cast to int. For example, 1280 × 0.02 = 25.6 gives 25.
		int resolutionFont = (int)(Screen.width*0.02f);
		// The skin must have at least eight custom styles, or these indexed writes throw.
		GUI.skin.customStyles[7].fontSize = resolutionFont;
		GUI.skin.customStyles[6].fontSize = resolutionFont;
		GUI.skin.customStyles[5].fontSize = resolutionFont;
		GUI.skin.customStyles[4].fontSize = resolutionFont;
		GUI.skin.button.fontSize = resolutionFont;
		GUI.skin.box.fontSize = resolutionFont;
		textStyle.fontSize = resolutionFont;
		
		// GetInt returns 0 for a missing key. An unset language therefore falls to the default
		// branch, along with any value other than 1 or 2.
		getPlayerLanguage = PlayerPrefs.GetInt ("language");
		
		switch(getPlayerLanguage) {
			
		//Korean
		case 1:
		
			if(miniBool == true) {
				
				// A square button 4% of screen width wide, near the right edge. At 1280×720 it
				// sits at x 1190.4 and y 144 − 12.8 = 131.2, and is 51.2 pixels wide. It uses the
				// skin's "mapButton" style.
				if(GUI.Button (new Rect (Screen.width * 0.93f, Screen.height * 0.2f - Screen.width * 0.01f , Screen.width * 0.04f, Screen.width * 0.04f), "", "mapButton")) {
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (sound);
					}
					// Entering the full map flips the mode, pauses the game, moves the camera and
					// widens the viewport to the whole screen.
					miniBool = false;
					Time.timeScale = 0.0f;
					transform.position = bigCamPosition;
					transform.GetComponent<Camera>().orthographicSize = bigCamSize;
					transform.GetComponent<Camera>().camera.rect = new Rect (0.0f, 0.0f , 1, 1);
				}
			}
			else {
			
				// The return button sits in the bottom-right corner and is 10% of screen width
				// square. Its label comes from entry 13 of the Korean text.
				if( GUI.Button (new Rect (Screen.width * 0.89f , Screen.height - Screen.width * 0.11f, Screen.width * 0.1f, Screen.width * 0.1f), _sleekScript.itemInformKor[13])) {
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (sound);
					}
					// Returning restores the minimap size and corner viewport, resumes time, and
					// clears exitBool. Without that last step, an open confirmation box would stay
					// on screen over the minimap, because the box is drawn outside this branch.
					miniBool = true;
					Time.timeScale = 1.0f;
					exitBool = false;
					transform.GetComponent<Camera>().orthographicSize = 18.0f;
					transform.GetComponent<Camera>().camera.rect = new Rect (0.8f, 0.8f , 1, 1);
				}
				
				// This exit button only opens the confirmation box. Leaving happens through the
				// Yes button below.
				if(GUI.Button (new Rect (Screen.width * 0.01f, Screen.height - Screen.width * 0.07f, Screen.width * 0.06f, Screen.width * 0.06f), "", "exit")) {
					if(exitBool == false) {
						exitBool = true;
					}
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (click);
					}
				}
			
				// A clear background makes the location caption draw as text without a box fill.
				// The confirmation box sets it back to opaque white.
				GUI.backgroundColor = Color.clear;
				
				// Picks the caption by scene name. For multi-floor areas it joins a base entry, a
				// space and the floor digit, then entry 65. For example, "Karon Palace 3rd" gives
				// entry 69 + " 3" + entry 65. Single-area scenes use one entry.
				if(Application.loadedLevelName == "Dungeon of Witch_4th") {
					locationKor = _sleekScript.itemInformKor[66] + " 4" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch 4th") {
					locationKor = _sleekScript.itemInformKor[66] + " 4" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch 3rd") {
					locationKor = _sleekScript.itemInformKor[66] + " 3" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch 2nd") {
					locationKor = _sleekScript.itemInformKor[66] + " 2" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch 1st") {
					locationKor = _sleekScript.itemInformKor[66] + " 1" + _sleekScript.itemInformKor[65];
				}
				
				else if(Application.loadedLevelName == "Wood of Witch") {
					locationKor = _sleekScript.itemInformKor[67];
				}
				
				else if(Application.loadedLevelName == "Karon Village") {
					locationKor = _sleekScript.itemInformKor[68];
				}
				else if(Application.loadedLevelName == "Karon Palace 1st") {
					locationKor = _sleekScript.itemInformKor[69] + " 1" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Karon Palace 2nd") {
					locationKor = _sleekScript.itemInformKor[69] + " 2" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Karon Palace 3rd") {
					locationKor = _sleekScript.itemInformKor[69] + " 3" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Karon Palace 4th") {
					locationKor = _sleekScript.itemInformKor[69] + " 4" + _sleekScript.itemInformKor[65];
				}
				
				else if(Application.loadedLevelName == "Forgotten Cemetery") {
					locationKor = _sleekScript.itemInformKor[70];
				}
				else if(Application.loadedLevelName == "Underground Cemetery 1st") {
					locationKor = _sleekScript.itemInformKor[71] + " 1" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Underground Cemetery 2nd") {
					locationKor = _sleekScript.itemInformKor[71] + " 2" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Underground Cemetery 3rd") {
					locationKor = _sleekScript.itemInformKor[71] + " 3" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Underground Cemetery 4th") {
					locationKor = _sleekScript.itemInformKor[71] + " 4" + _sleekScript.itemInformKor[65];
				}
				
				else if(Application.loadedLevelName == "Land of Ice") {
					locationKor = _sleekScript.itemInformKor[72];
				}
				else if(Application.loadedLevelName == "Cristal Village") {
					locationKor = _sleekScript.itemInformKor[73];
				}
				else if(Application.loadedLevelName == "Cristal Palace 1st") {
					locationKor = _sleekScript.itemInformKor[74] + " 1" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Cristal Palace 2nd") {
					locationKor = _sleekScript.itemInformKor[74] + " 2" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Cristal Palace 3rd") {
					locationKor = _sleekScript.itemInformKor[74] + " 3" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Cristal Palace 4th") {
					locationKor = _sleekScript.itemInformKor[74] + " 4" + _sleekScript.itemInformKor[65];
				}
				
				else if(Application.loadedLevelName == "Swamp of Witch") {
					locationKor = _sleekScript.itemInformKor[75];
				}
				else if(Application.loadedLevelName == "Tower of Witch 1st") {
					locationKor = _sleekScript.itemInformKor[76] + " 1" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Tower of Witch 2nd") {
					locationKor = _sleekScript.itemInformKor[76] + " 2" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Tower of Witch 3rd") {
					locationKor = _sleekScript.itemInformKor[76] + " 3" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Tower of Witch 4th") {
					locationKor = _sleekScript.itemInformKor[76] + " 4" + _sleekScript.itemInformKor[65];
				}
				
				else if(Application.loadedLevelName == "Plain of Death") {
					locationKor = _sleekScript.itemInformKor[77];
				}
				else if(Application.loadedLevelName == "Tower of Death 1st") {
					locationKor = _sleekScript.itemInformKor[78] + " 1" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Tower of Death 2nd") {
					locationKor = _sleekScript.itemInformKor[78] + " 2" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Tower of Death 3rd") {
					locationKor = _sleekScript.itemInformKor[78] + " 3" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Tower of Death 4th") {
					locationKor = _sleekScript.itemInformKor[78] + " 4" + _sleekScript.itemInformKor[65];
				}
				
				else if(Application.loadedLevelName == "Holy Road") {
					locationKor = _sleekScript.itemInformKor[79];
				}
				else if(Application.loadedLevelName == "Holy Village") {
					locationKor = _sleekScript.itemInformKor[80];
				}
				else if(Application.loadedLevelName == "Holy Castle 1st") {
					locationKor = _sleekScript.itemInformKor[81] + " 1" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Holy Castle 2nd") {
					locationKor = _sleekScript.itemInformKor[81] + " 2" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Holy Castle 3rd") {
					locationKor = _sleekScript.itemInformKor[81] + " 3" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Holy Castle 4th") {
					locationKor = _sleekScript.itemInformKor[81] + " 4" + _sleekScript.itemInformKor[65];
				}
				
				else if(Application.loadedLevelName == "Floating Mountain") {
					locationKor = _sleekScript.itemInformKor[82];
				}
				else if(Application.loadedLevelName == "Floating Tower 1st") {
					locationKor = _sleekScript.itemInformKor[83] + " 1" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Floating Tower 2nd") {
					locationKor = _sleekScript.itemInformKor[83] + " 2" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Floating Tower 3rd") {
					locationKor = _sleekScript.itemInformKor[83] + " 3" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Floating Tower 4th") {
					locationKor = _sleekScript.itemInformKor[83] + " 4" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch_1st") {
					locationKor = _sleekScript.itemInformKor[66] + " 1" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch_2nd") {
					locationKor = _sleekScript.itemInformKor[66] + " 2" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch_3rd") {
					locationKor = _sleekScript.itemInformKor[66] + " 3" + _sleekScript.itemInformKor[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch__4th") {
					locationKor = _sleekScript.itemInformKor[66] + " 4" + _sleekScript.itemInformKor[65];
				}
				else {
					locationKor = "";
				}
				
				// The caption box spans 30% to 70% of the width along the bottom fifth of the
				// screen.
				GUI.Box(new Rect(Screen.width * 0.30f, Screen.height * 0.8f, Screen.width * 0.4f, Screen.height * 0.2f), locationKor);
			}
			
			// This sits outside the map-mode branch, but exitBool is only set in full-map mode and
			// cleared on return, so the box appears over the full map.
			if(exitBool == true) {
				
				GUI.backgroundColor = new Color(1,1,1,1);
				// The box covers the middle 30% of the screen each way. The trailing blank lines
				// leave room inside it for the two buttons, which sit at 57.5% of the height.
				GUI.Box (new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), _sleekScript.itemInformKor[62] + "\n\n" + _sleekScript.itemInformKor[63] + "\n\n\n\n");
		
				// The Yes button, labeled with entry 24, starts LoadMenu unless a load is already
				// underway.
				if( GUI.Button(new Rect(Screen.width * 0.360f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.060f), _sleekScript.itemInformKor[24])) {
					if(!exitBoolFin) StartCoroutine (LoadMenu());
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (click);
						}
					}
		
				// The No button, labeled with entry 25, closes the box. The full map stays open
				// and paused.
				if( GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.060f), _sleekScript.itemInformKor[25])) {
					exitBool = false;
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (click);
						}
					}
			}
			
			break;
			
		//Japanese
		case 2:
		
			if(miniBool == true) {
				
				if(GUI.Button (new Rect (Screen.width * 0.93f, Screen.height * 0.2f - Screen.width * 0.01f , Screen.width * 0.04f, Screen.width * 0.04f), "", "mapButton")) {
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (sound);
					}
					miniBool = false;
					Time.timeScale = 0.0f;
					transform.position = bigCamPosition;
					transform.GetComponent<Camera>().orthographicSize = bigCamSize;
					transform.GetComponent<Camera>().camera.rect = new Rect (0.0f, 0.0f , 1, 1);
				}
			}
			else {
			
				// The return button here takes its label from entry 13 of the Japanese text.
				if( GUI.Button (new Rect (Screen.width * 0.89f , Screen.height - Screen.width * 0.11f, Screen.width * 0.1f, Screen.width * 0.1f), _sleekScript.itemInformJpn[13])) {
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (sound);
					}
					miniBool = true;
					Time.timeScale = 1.0f;
					exitBool = false;
					transform.GetComponent<Camera>().orthographicSize = 18.0f;
					transform.GetComponent<Camera>().camera.rect = new Rect (0.8f, 0.8f , 1, 1);
				}
				
				if(GUI.Button (new Rect (Screen.width * 0.01f, Screen.height - Screen.width * 0.07f, Screen.width * 0.06f, Screen.width * 0.06f), "", "exit")) {
					if(exitBool == false) {
						exitBool = true;
					}
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (click);
					}
				}
			
				GUI.backgroundColor = Color.clear;
				
				// The scene-to-caption mapping matches the Korean branch entry for entry,
				// including the floor-number joining with entry 65.
				if(Application.loadedLevelName == "Dungeon of Witch_4th") {
					locationJpn = _sleekScript.itemInformJpn[66] + " 4" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch 4th") {
					locationJpn = _sleekScript.itemInformJpn[66] + " 4" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch 3rd") {
					locationJpn = _sleekScript.itemInformJpn[66] + " 3" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch 2nd") {
					locationJpn = _sleekScript.itemInformJpn[66] + " 2" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch 1st") {
					locationJpn = _sleekScript.itemInformJpn[66] + " 1" + _sleekScript.itemInformJpn[65];
				}
				
				else if(Application.loadedLevelName == "Wood of Witch") {
					locationJpn = _sleekScript.itemInformJpn[67];
				}
				
				else if(Application.loadedLevelName == "Karon Village") {
					locationJpn = _sleekScript.itemInformJpn[68];
				}
				else if(Application.loadedLevelName == "Karon Palace 1st") {
					locationJpn = _sleekScript.itemInformJpn[69] + " 1" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Karon Palace 2nd") {
					locationJpn = _sleekScript.itemInformJpn[69] + " 2" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Karon Palace 3rd") {
					locationJpn = _sleekScript.itemInformJpn[69] + " 3" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Karon Palace 4th") {
					locationJpn = _sleekScript.itemInformJpn[69] + " 4" + _sleekScript.itemInformJpn[65];
				}
				
				else if(Application.loadedLevelName == "Forgotten Cemetery") {
					locationJpn = _sleekScript.itemInformJpn[70];
				}
				else if(Application.loadedLevelName == "Underground Cemetery 1st") {
					locationJpn = _sleekScript.itemInformJpn[71] + " 1" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Underground Cemetery 2nd") {
					locationJpn = _sleekScript.itemInformJpn[71] + " 2" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Underground Cemetery 3rd") {
					locationJpn = _sleekScript.itemInformJpn[71] + " 3" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Underground Cemetery 4th") {
					locationJpn = _sleekScript.itemInformJpn[71] + " 4" + _sleekScript.itemInformJpn[65];
				}
				
				else if(Application.loadedLevelName == "Land of Ice") {
					locationJpn = _sleekScript.itemInformJpn[72];
				}
				else if(Application.loadedLevelName == "Cristal Village") {
					locationJpn = _sleekScript.itemInformJpn[73];
				}
				else if(Application.loadedLevelName == "Cristal Palace 1st") {
					locationJpn = _sleekScript.itemInformJpn[74] + " 1" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Cristal Palace 2nd") {
					locationJpn = _sleekScript.itemInformJpn[74] + " 2" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Cristal Palace 3rd") {
					locationJpn = _sleekScript.itemInformJpn[74] + " 3" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Cristal Palace 4th") {
					locationJpn = _sleekScript.itemInformJpn[74] + " 4" + _sleekScript.itemInformJpn[65];
				}
				
				else if(Application.loadedLevelName == "Swamp of Witch") {
					locationJpn = _sleekScript.itemInformJpn[75];
				}
				else if(Application.loadedLevelName == "Tower of Witch 1st") {
					locationJpn = _sleekScript.itemInformJpn[76] + " 1" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Tower of Witch 2nd") {
					locationJpn = _sleekScript.itemInformJpn[76] + " 2" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Tower of Witch 3rd") {
					locationJpn = _sleekScript.itemInformJpn[76] + " 3" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Tower of Witch 4th") {
					locationJpn = _sleekScript.itemInformJpn[76] + " 4" + _sleekScript.itemInformJpn[65];
				}
				
				else if(Application.loadedLevelName == "Plain of Death") {
					locationJpn = _sleekScript.itemInformJpn[77];
				}
				else if(Application.loadedLevelName == "Tower of Death 1st") {
					locationJpn = _sleekScript.itemInformJpn[78] + " 1" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Tower of Death 2nd") {
					locationJpn = _sleekScript.itemInformJpn[78] + " 2" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Tower of Death 3rd") {
					locationJpn = _sleekScript.itemInformJpn[78] + " 3" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Tower of Death 4th") {
					locationJpn = _sleekScript.itemInformJpn[78] + " 4" + _sleekScript.itemInformJpn[65];
				}
				
				else if(Application.loadedLevelName == "Holy Road") {
					locationJpn = _sleekScript.itemInformJpn[79];
				}
				else if(Application.loadedLevelName == "Holy Village") {
					locationJpn = _sleekScript.itemInformJpn[80];
				}
				else if(Application.loadedLevelName == "Holy Castle 1st") {
					locationJpn = _sleekScript.itemInformJpn[81] + " 1" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Holy Castle 2nd") {
					locationJpn = _sleekScript.itemInformJpn[81] + " 2" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Holy Castle 3rd") {
					locationJpn = _sleekScript.itemInformJpn[81] + " 3" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Holy Castle 4th") {
					locationJpn = _sleekScript.itemInformJpn[81] + " 4" + _sleekScript.itemInformJpn[65];
				}
				
				else if(Application.loadedLevelName == "Floating Mountain") {
					locationJpn = _sleekScript.itemInformJpn[82];
				}
				else if(Application.loadedLevelName == "Floating Tower 1st") {
					locationJpn = _sleekScript.itemInformJpn[83] + " 1" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Floating Tower 2nd") {
					locationJpn = _sleekScript.itemInformJpn[83] + " 2" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Floating Tower 3rd") {
					locationJpn = _sleekScript.itemInformJpn[83] + " 3" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Floating Tower 4th") {
					locationJpn = _sleekScript.itemInformJpn[83] + " 4" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch_1st") {
					locationJpn = _sleekScript.itemInformJpn[66] + " 1" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch_2nd") {
					locationJpn = _sleekScript.itemInformJpn[66] + " 2" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch_3rd") {
					locationJpn = _sleekScript.itemInformJpn[66] + " 3" + _sleekScript.itemInformJpn[65];
				}
				else if(Application.loadedLevelName == "Dungeon of Witch__4th") {
					locationJpn = _sleekScript.itemInformJpn[66] + " 4" + _sleekScript.itemInformJpn[65];
				}
				else {
					locationJpn = "";
				}
				
				GUI.Box(new Rect(Screen.width * 0.30f, Screen.height * 0.8f, Screen.width * 0.4f, Screen.height * 0.2f), locationJpn);
			}
			
			if(exitBool == true) {
				
				GUI.backgroundColor = new Color(1,1,1,1);
				// Uses entries 62 and 63 for the message, and entries 24 and 25 below for the
				// button labels.
				GUI.Box (new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), _sleekScript.itemInformJpn[62] + "\n\n" + _sleekScript.itemInformJpn[63] + "\n\n\n\n");
		
				if( GUI.Button(new Rect(Screen.width * 0.360f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.060f), _sleekScript.itemInformJpn[24])) {
					if(!exitBoolFin) StartCoroutine (LoadMenu());
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (click);
						}
					}
		
				if( GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.060f), _sleekScript.itemInformJpn[25])) {
					exitBool = false;
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (click);
						}
					}
			}
			
			break;
			
		// Any other language value uses fixed English labels instead of the text arrays, so this
		// branch does not depend on _sleekScript.
		default:
		
			if(miniBool == true) {
				
				if(GUI.Button (new Rect (Screen.width * 0.93f, Screen.height * 0.2f - Screen.width * 0.01f , Screen.width * 0.04f, Screen.width * 0.04f), "", "mapButton")) {
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (sound);
					}
					miniBool = false;
					Time.timeScale = 0.0f;
					transform.position = bigCamPosition;
					transform.GetComponent<Camera>().orthographicSize = bigCamSize;
					transform.GetComponent<Camera>().camera.rect = new Rect (0.0f, 0.0f , 1, 1);
				}
			}
			else {
			
				// Same return action as the other branches, with a literal "EXIT" label.
				if( GUI.Button (new Rect (Screen.width * 0.89f , Screen.height - Screen.width * 0.11f, Screen.width * 0.1f, Screen.width * 0.1f), "EXIT")) {
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (sound);
					}
					miniBool = true;
					Time.timeScale = 1.0f;
					exitBool = false;
					transform.GetComponent<Camera>().orthographicSize = 18.0f;
					transform.GetComponent<Camera>().camera.rect = new Rect (0.8f, 0.8f , 1, 1);
				}
				
				if(GUI.Button (new Rect (Screen.width * 0.01f, Screen.height - Screen.width * 0.07f, Screen.width * 0.06f, Screen.width * 0.06f), "", "exit")) {
					if(exitBool == false) {
						exitBool = true;
					}
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (click);
					}
				}
			
				GUI.backgroundColor = Color.clear;
				
				// No caption lookup here: the raw scene name is shown as the location.
				GUI.Box(new Rect(Screen.width * 0.30f, Screen.height * 0.8f, Screen.width * 0.4f, Screen.height * 0.2f), Application.loadedLevelName);
				
			}
			
			if(exitBool == true) {
				
				GUI.backgroundColor = new Color(1,1,1,1);
				// The message is a literal string. The blank lines reserve space for the Yes and
				// No buttons, as in the other branches.
				GUI.Box (new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "Not saved files will be deleted.\n\nExit now?\n\n\n\n");
		
				// Like the localized Yes buttons, this one is guarded by exitBoolFin, so only the
				// first press starts LoadMenu.
				if( GUI.Button(new Rect(Screen.width * 0.360f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.060f), "Yes")) {
					if(!exitBoolFin) StartCoroutine (LoadMenu());
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (click);
						}
					}
		
				if( GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f, Screen.height * 0.060f), "No")) {
					exitBool = false;
					if(PlayerPrefs.GetInt ("effect") == 1) {
						audio.PlayOneShot (click);
						}
					}
			}
			
			break;
		}
	}
	
	/// <summary>
	/// A coroutine that leaves the level through a fade. It needs a "DungeonSet" object carrying
	/// both guiFadeInOut and guiDungeonSet components.
	/// </summary>
	IEnumerator LoadMenu () {
		
		// The flag is set first, so Yes presses in later frames, while this coroutine waits, are
		// ignored by the callers' guard.
		exitBoolFin = true;
		// Time must run again before waiting: WaitForSeconds counts scaled time, so at the paused
		// scale of 0 the wait would never end.
		Time.timeScale = 1.0f;
		_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
		// Fade speed 0.5 is set before fadeOutLoad starts the fade. The 1.5-second wait that
		// follows gives the fade time to play.
		_fadeScript.fadeSpeed = 0.5f;
		_fadeScript.fadeOutLoad();
		yield return new WaitForSeconds (1.5f);
		// DungeonSet is looked up again here, not reused from the earlier lookup, and MenuStart is
		// called on it once the wait ends.
		Transform dungeon = GameObject.Find("DungeonSet").transform;
		dungeon.GetComponent<guiDungeonSet>().MenuStart();
	}
}
