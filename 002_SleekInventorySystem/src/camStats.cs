/*
 * Draws an immediate-mode GUI stats screen on this camera where the player spends skill points on
 * four attributes held by a SleekInventory. A corner button opens the screen by setting the static
 * statsBool and setting Time.timeScale to 0. EXIT clears every flag and sets the time scale back
 * to 1. While the screen is open, the "language" PlayerPrefs int picks one of three near-identical
 * layouts, and four private flags choose which attribute's confirmation box appears. Confirming
 * spends one point, raises the attribute and calls equipSum. If no points are left or the
 * attribute is at its cap, a method on the guiFadeInOut found on DungeonSet is called instead.
 */
using UnityEngine;

/// <summary>
/// OnGUI calls GetComponent&lt;Camera&gt;() and the sound helpers call
/// GetComponent&lt;AudioSource&gt;(), so the GameObject carrying this script needs both components;
/// otherwise those calls return null and the member access on them throws.
/// </summary>
public class camStats : MonoBehaviour 
{
	
	/// <summary>
	/// Played through this object's AudioSource by ClickSound. That runs on the attribute buttons,
	/// EXIT, cancel, and a confirm press at a cap.
	/// </summary>
	public AudioClip click;
	
	/// <summary>
	/// Played by SkillUpSound only after a confirmed increment succeeds, in place of the click
	/// clip.
	/// </summary>
	public AudioClip skillUpSound;

	/// <summary>
	/// Text for the language 1 layout. OnGUI reads indices 0 through 8, so the array needs at least
	/// nine entries. Entries 0 and 1 are drawn as two lines under the strength value, 2 and 3 under
	/// accuracy, 4 and 5 under activity, and 6 and 7 under vitality. Entry 8 is the caption in
	/// front of the remaining skill-point count.
	/// </summary>
	public string[] statsKor;
	
	/// <summary>
	/// Same index layout as statsKor, read only in the branch taken when the "language" pref is 2.
	/// </summary>
	public string[] statsJpn;
	
	/// <summary>
	/// Same layout again, used by the fallback branch. That branch also runs when the "language"
	/// key was never saved, because PlayerPrefs.GetInt returns 0 for it.
	/// </summary>
	public string[] statsEng;

	/// <summary>
	/// These four flags select which attribute's confirmation box is drawn. Every handler that sets
	/// one to true clears the other three, and the cancel and EXIT handlers clear all four, so at
	/// most one is true at any time.
	/// </summary>
	private bool strBool;
	
	private bool accBool;
	
	private bool actBool;
	
	private bool vitBool;
	
	/// <summary>
	/// Being static, this open/closed state is shared by every camStats instance and readable by
	/// other classes. It also outlives a scene load, which is why Start clears it. OnGUI draws the
	/// corner button when it is false and the full screen when it is true.
	/// </summary>
	public static bool statsBool;
	
	/// <summary>
	/// Only its deadBool is read, to suppress all drawing.
	/// </summary>
	private hrAction _hrScript;
	
	/// <summary>
	/// Source of every displayed value (lv, xp, nextXp, skillPoint, the four attributes and the
	/// itemInform text arrays). It is also the object whose fields change when a point is spent.
	/// </summary>
	private SleekInventory _sleek;
	
	/// <summary>
	/// Not filled in Start. Every path that needs it looks up DungeonSet again and overwrites this
	/// field right before the call.
	/// </summary>
	private guiFadeInOut _fadeScript;

	/// <summary>
	/// Looks up the two components OnGUI depends on by hierarchy path. If either object is absent,
	/// GameObject.Find returns null and the chained GetComponent call throws here.
	/// </summary>
	void Start () 
	{
		// statsBool is static and survives scene loads, so it is reset here to make each new
		// instance begin with the screen closed.
		statsBool = false;
		
		_hrScript = GameObject.Find("Player/Hero").GetComponent<hrAction>();
		
		_sleek = GameObject.Find("Player/Inventory").GetComponent<SleekInventory>();
	}

	/// <summary>
	/// Unity can call this several times per frame, once per GUI event, and the whole screen is
	/// rebuilt on each call. A flag set by a button early in the method already affects drawing
	/// later in the same call; for example, pressing Strength sets strBool, and the confirmation
	/// box further down appears in that same pass.
	/// </summary>
	void OnGUI ()
	{
		// While the hero's deadBool is true nothing is drawn, not even the corner button, so the
		// screen cannot be opened.
		if(_hrScript.deadBool == true)
			return;

		// Drawing also requires three more conditions: the static camMinimap.miniBool must be
		// true, the Camera on this object must be enabled, and the static guiBtAction.gameStop
		// must be false.
		if(camMinimap.miniBool == false)
			return;
		
		if(GetComponent<Camera>().enabled == false)
			return;
		
		if(guiBtAction.gameStop == true)
			return;
		
		// The skin is fetched by Resources path on every call and assigned to GUI.skin. The named
		// styles used below ("statsButton", "plus") and the indexed customStyles are looked up in
		// that asset.
		GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
		
		// A lower GUI.depth draws on top of OnGUI scripts with a higher depth, so -1 keeps this
		// screen above those left at the default 0.
		GUI.depth = -1;
		
		// Labels are reset to top-left on each call because the skill-point caption switches the
		// label style to top-right and then back. Boxes are centered, and the confirmation boxes
		// rely on that when they pad their text with trailing newlines.
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		
		// GUIStyle is a reference type, so _style is the skin's label style itself, and the
		// assignment at the end of the next group sets the label font size.
		GUIStyle _style = GUI.skin.label;
		
		// Font size scales with screen width and is truncated by the int cast. At 1280 pixels
		// wide, 1280 * 0.02 = 25.6 becomes 25.
		int fontSize = (int)(Screen.width * 0.02f);
		
		// Custom styles 4 to 7 are indexed directly, so the skin must define at least eight custom
		// styles or this throws IndexOutOfRangeException.
		GUI.skin.customStyles[7].fontSize = fontSize;
		
		GUI.skin.customStyles[6].fontSize = fontSize;
		
		GUI.skin.customStyles[5].fontSize = fontSize;
		
		GUI.skin.customStyles[4].fontSize = fontSize;
		
		GUI.skin.button.fontSize = fontSize;
		
		GUI.skin.box.fontSize = fontSize;	_style.fontSize = fontSize;
		
		// In the closed state only the corner button is drawn. Its position and size both use
		// screen width, so at 1280 wide it is a 51.2-pixel square at (985.6, 12.8), whatever the
		// height.
		if(!statsBool)
		{
			if(GUI.Button(new Rect(Screen.width * 0.77f, Screen.width * 0.01f,
			
			Screen.width * 0.04f, Screen.width * 0.04f), string.Empty, "statsButton"))
			{
				ClickSound();
				
				// Opening sets the flag and freezes time-scaled game time. OnGUI keeps being
				// called at timeScale 0, so the screen stays usable while the game is paused.
				statsBool = true;
				
				Time.timeScale = 0;
			}
		}else
		{
			// Layout for language 1. The three branches draw the same controls in the same places
			// and differ mainly in which text arrays they read. The fallback branch also uses
			// fixed English strings in the confirmation box and shows the raw scene name.
			if(PlayerPrefs.GetInt("language") == 1)
			{
				// The EXIT button sits in the bottom-right corner and is measured from the bottom
				// by screen width. At 1280x720 it is a 128-pixel square with its top at 720 -
				// 140.8 = 579.2, leaving 12.8 pixels below it.
				if(GUI.Button(new Rect(Screen.width * 0.89f, Screen.height - Screen.width * 0.11f,
				
				Screen.width * 0.1f, Screen.width * 0.1f), "EXIT"))
				{
					ClickSound();
					
					// Closing clears the attribute flags too, so reopening starts with no
					// confirmation box, and then normal time scale is restored. The rest of this
					// branch still draws during this call; the corner button replaces it from the
					// next call.
					strBool = false;
					
					accBool = false;
					
					actBool = false;
					
					vitBool = false;
					
					statsBool = false;
				
					Time.timeScale = 1;
				}
				
				// Backdrop spanning 20% to 80% of the width and 20% to 85% of the height. It is
				// drawn before the controls so they appear on top of it.
				GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f,
				
				Screen.height * 0.65f), string.Empty);
				
				// The four attribute buttons are squares sized from screen height and stacked
				// every 0.16 of the height. At 720 high they are 108 pixels with tops at 151.2,
				// 266.4, 381.6 and 496.8, leaving 7.2-pixel gaps between them.
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.21f, Screen.height * 0.15f,
					
				Screen.height * 0.15f), "Strength", "plus"))
				{
					ClickSound();
					
					// Selecting an attribute needs at least one point; otherwise no confirmation
					// box opens.
					if(_sleek.skillPoint > 0)
					{
						strBool = true;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
					}else
					{
						// DungeonSet is looked up and fadeSpeed set to 0.5 before fadeInSkil is
						// called, the same three steps every no-point path in this method repeats.
						// If DungeonSet is absent, Find returns null and GetComponent throws.
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				// Same pattern as Strength, here selecting accuracy; only the flag set to true and
				// the vertical position differ.
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.37f, Screen.height * 0.15f,
				
				Screen.height * 0.15f), "Accuracy", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = false;
						
						accBool = true;
						
						actBool = false;
						
						vitBool = false;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.53f, Screen.height * 0.15f,
				
				Screen.height * 0.15f), "Activity", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = false;
						
						accBool = false;
						
						actBool = true;
						
						vitBool = false;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.69f, Screen.height * 0.15f,
				
				Screen.height * 0.15f), "Vitality", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = true;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				// Value panels to the right of the buttons. Each starts 0.005 of the height below
				// its button's top and is 0.01 shorter, so a panel spanning 0.215 to 0.355 sits
				// centered on a button spanning 0.21 to 0.36. At 1280x720 the left edge is 268.8 +
				// 111.6 = 380.4 and the width is 768 - 129.6 = 638.4, ending at 1018.8, just
				// inside the backdrop's right edge at 1024.
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.215f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.375f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.535f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.695f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				// Attribute values and the skill-point count are drawn green. GUI.color stays set
				// until changed, so white is restored before the description lines.
				GUI.color = Color.green;
				
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				
				// Skill-point caption from entry 8, followed by the count. It is right-aligned in
				// a rectangle starting at 59% of the width, so at 1280x720 its text ends at 755.2
				// + 216 = 971.2 pixels however many digits the count has.
				GUI.Label(new Rect(Screen.width * 0.59f, Screen.height * 0.17f, Screen.height * 0.3f,
				
				Screen.height * 0.1f), statsKor[8] + ": " + _sleek.skillPoint);
				
				// Restored immediately because the label style is shared by every label drawn
				// after this.
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				
				// Each value line starts 0.015 of the height below its panel's top. The
				// itemInformKor entries at 5, 6, 7 and 17 are the labels drawn before strength,
				// accuracy, activity and vitality, here and in the matching confirmation boxes.
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.23f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformKor[5] + ":" + _sleek.strength);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.39f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformKor[6] + ":" + _sleek.accuracy);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.55f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformKor[7] + ":" + _sleek.activity);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.71f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformKor[17] + ":" + _sleek.vitality);
				
				GUI.color = Color.white;
				
				// Description lines sit 0.04 and 0.08 of the height below each value line. Even
				// indices are drawn first and odd ones later, but only the rectangle positions
				// decide where each appears. A width of one full screen height lets long text run
				// across the panel.
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.27f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsKor[0]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.43f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsKor[2]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.59f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsKor[4]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.75f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsKor[6]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.31f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsKor[1]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.47f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsKor[3]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.63f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsKor[5]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.79f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsKor[7]);

				// Confirmation box for strength, drawn after everything above so it overlaps the
				// panels. It spans 35% to 65% on both axes, centered on the screen. Its centered
				// text ends with three newlines, which lifts the visible lines upward and leaves
				// the lower part clear for the two buttons at 0.575 of the height.
				if(strBool == true)
				{
					// The text is entry 123, the attribute label, " = " and the current value,
					// then the label with " +1", then entry 64, with blank lines between the
					// parts.
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), _sleek.itemInformKor[123] + _sleek.itemInformKor[5] +
					
					" = " + _sleek.strength + "\n\n" + _sleek.itemInformKor[5] + 
					
					" +1\n\n" + _sleek.itemInformKor[64] + "\n\n\n");
					
					// The confirm and cancel buttons take itemInformKor entries 24 and 25 as
					// labels. Each is 13.5% of the width with a 1% gap between them (0.36 to 0.495
					// and 0.505 to 0.64), inside the box's 0.35 to 0.65 span.
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformKor[24]))
					{
						// Strength is capped at 255. At the cap, the click sound plays and
						// fadeInSklv is called instead, so nothing changes. The box stays open
						// after a success, allowing repeated presses: with 1 point and strength
						// 254, the first press gives 0 points and 255, and a second press takes
						// the cap path.
						if(_sleek.strength < 255)
						{
							// Checked again here because the box remains open after spending, so
							// the count can reach zero while strBool is still true. That path
							// calls fadeInSkil without playing a sound.
							if(_sleek.skillPoint > 0)
							{
								// The point is removed and the attribute raised before equipSum
								// runs, so equipSum sees both updated values.
								_sleek.skillPoint--;
								
								_sleek.strength++;
								
								_sleek.equipSum();
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					// Cancel closes the confirmation box by clearing all four flags; statsBool
					// stays true, so the stats screen remains open.
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformKor[25]))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				// Accuracy follows the strength block exactly, with the same 255 cap, reading and
				// writing _sleek.accuracy instead.
				if(accBool == true)
				{
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), _sleek.itemInformKor[123] + _sleek.itemInformKor[6] +
					
					" = " + _sleek.accuracy + "\n\n" + _sleek.itemInformKor[6] + 
					
					" +1\n\n" + _sleek.itemInformKor[64] + "\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformKor[24]))
					{
						if(_sleek.accuracy < 255)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.accuracy++;
								
								_sleek.equipSum();
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformKor[25]))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				// Activity differs from the other three attributes only in its lower cap.
				if(actBool == true)
				{
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), _sleek.itemInformKor[123] + _sleek.itemInformKor[7] +
					
					" = " + _sleek.activity + "\n\n" + _sleek.itemInformKor[7] + 
					
					" +1\n\n" + _sleek.itemInformKor[64] + "\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformKor[24]))
					{
						// Activity stops at 100. With activity 99 and a point left, one press
						// makes it 100, and the next press takes the cap path with fadeInSklv.
						if(_sleek.activity < 100)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.activity++;
								
								_sleek.equipSum();
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformKor[25]))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				// Vitality block. After a successful increment it also copies hp into hpInField.
				if(vitBool == true)
				{
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), _sleek.itemInformKor[123] + _sleek.itemInformKor[17] +
					
					" = " + _sleek.vitality + "\n\n" + _sleek.itemInformKor[17] + 
					
					" +1\n\n" + _sleek.itemInformKor[64] + "\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformKor[24]))
					{
						if(_sleek.vitality < 255)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.vitality++;
								
								_sleek.equipSum();
								
								// Runs after equipSum, so hpInField receives hp as that call
								// leaves it, and the two fields are equal after every accepted
								// vitality point.
								_sleek.hpInField = _sleek.hp;
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformKor[25]))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				// Color.clear has zero alpha, so the Level, XP and area boxes after this show
				// their text with no visible box background.
				GUI.backgroundColor = Color.clear;
				
				GUI.color = Color.yellow;
				
				// Level is drawn in yellow at 15% to 35% of the width. XP follows as
				// "current/next" in white at 40% to 60%. Both sit at 13% of the height, above the
				// backdrop's top edge at 20%.
				GUI.Box(new Rect(Screen.width * 0.15f, Screen.height * 0.13f, Screen.width * 0.2f,
				
				Screen.height * 0.1f), "Level : " + _sleek.lv);
				
				GUI.color = Color.white;
				
				GUI.Box(new Rect(Screen.width * 0.4f, Screen.height * 0.13f, Screen.width * 0.2f,
				
				Screen.height * 0.1f), "XP : " + _sleek.xp + "/" + _sleek.nextXp);
				
				// The area caption is chosen by an exact, case-sensitive comparison of the current
				// scene name. Multi-floor scenes combine an entry chosen per scene group, a space
				// and the floor digit, and entry 65; single scenes use one entry from 67 to 83.
				// For example, "Karon Palace 3rd" gives itemInformKor[69] + " 3" +
				// itemInformKor[65].
				string levelStr;
				
				// Several spellings of the Dungeon of Witch scene names map to entry 66 with the
				// same floor digit: with a space, with one underscore, or with two underscores.
				if(Application.loadedLevelName == "Dungeon of Witch_4th")
				{
					levelStr = _sleek.itemInformKor[66] + " 4" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch 4th")
				{
					levelStr = _sleek.itemInformKor[66] + " 4" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch 3rd")
				{
					levelStr = _sleek.itemInformKor[66] + " 3" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch 2nd")
				{
					levelStr = _sleek.itemInformKor[66] + " 2" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch 1st")
				{
					levelStr = _sleek.itemInformKor[66] + " 1" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Wood of Witch")
				{
					levelStr = _sleek.itemInformKor[67];
				}else if(Application.loadedLevelName == "Karon Village")
				{
					levelStr = _sleek.itemInformKor[68];
				}else if(Application.loadedLevelName == "Karon Palace 1st")
				{
					levelStr = _sleek.itemInformKor[69] + " 1" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Karon Palace 2nd")
				{
					levelStr = _sleek.itemInformKor[69] + " 2" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Karon Palace 3rd")
				{
					levelStr = _sleek.itemInformKor[69] + " 3" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Karon Palace 4th")
				{
					levelStr = _sleek.itemInformKor[69] + " 4" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Forgotten Cemetery")
				{
					levelStr = _sleek.itemInformKor[70];
				}else if(Application.loadedLevelName == "Underground Cemetery 1st")
				{
					levelStr = _sleek.itemInformKor[71] + " 1" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Underground Cemetery 2nd")
				{
					levelStr = _sleek.itemInformKor[71] + " 2" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Underground Cemetery 3rd")
				{
					levelStr = _sleek.itemInformKor[71] + " 3" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Underground Cemetery 4th")
				{
					levelStr = _sleek.itemInformKor[71] + " 4" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Land of Ice")
				{
					levelStr = _sleek.itemInformKor[72];
				}else if(Application.loadedLevelName == "Cristal Village")
				{
					levelStr = _sleek.itemInformKor[73];
				}else if(Application.loadedLevelName == "Cristal Palace 1st")
				{
					levelStr = _sleek.itemInformKor[74] + " 1" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Cristal Palace 2nd")
				{
					levelStr = _sleek.itemInformKor[74] + " 2" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Cristal Palace 3rd")
				{
					levelStr = _sleek.itemInformKor[74] + " 3" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Cristal Palace 4th")
				{
					levelStr = _sleek.itemInformKor[74] + " 4" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Swamp of Witch")
				{
					levelStr = _sleek.itemInformKor[75];
				}else if(Application.loadedLevelName == "Tower of Witch 1st")
				{
					levelStr = _sleek.itemInformKor[76] + " 1" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Tower of Witch 2nd")
				{
					levelStr = _sleek.itemInformKor[76] + " 2" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Tower of Witch 3rd")
				{
					levelStr = _sleek.itemInformKor[76] + " 3" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Tower of Witch 4th")
				{
					levelStr = _sleek.itemInformKor[76] + " 4" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Plain of Death")
				{
					levelStr = _sleek.itemInformKor[77];
				}else if(Application.loadedLevelName == "Tower of Death 1st")
				{
					levelStr = _sleek.itemInformKor[78] + " 1" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Tower of Death 2nd")
				{
					levelStr = _sleek.itemInformKor[78] + " 2" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Tower of Death 3rd")
				{
					levelStr = _sleek.itemInformKor[78] + " 3" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Tower of Death 4th")
				{
					levelStr = _sleek.itemInformKor[78] + " 4" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Holy Road")
				{
					levelStr = _sleek.itemInformKor[79];
				}else if(Application.loadedLevelName == "Holy Village")
				{
					levelStr = _sleek.itemInformKor[80];
				}else if(Application.loadedLevelName == "Holy Castle 1st")
				{
					levelStr = _sleek.itemInformKor[81] + " 1" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Holy Castle 2nd")
				{
					levelStr = _sleek.itemInformKor[81] + " 2" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Holy Castle 3rd")
				{
					levelStr = _sleek.itemInformKor[81] + " 3" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Holy Castle 4th")
				{
					levelStr = _sleek.itemInformKor[81] + " 4" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Floating Mountain")
				{
					levelStr = _sleek.itemInformKor[82];
				}else if(Application.loadedLevelName == "Floating Tower 1st")
				{
					levelStr = _sleek.itemInformKor[83] + " 1" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Floating Tower 2nd")
				{
					levelStr = _sleek.itemInformKor[83] + " 2" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Floating Tower 3rd")
				{
					levelStr = _sleek.itemInformKor[83] + " 3" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Floating Tower 4th")
				{
					levelStr = _sleek.itemInformKor[83] + " 4" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch_1st")
				{
					levelStr = _sleek.itemInformKor[66] + " 1" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch_2nd")
				{
					levelStr = _sleek.itemInformKor[66] + " 2" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch_3rd")
				{
					levelStr = _sleek.itemInformKor[66] + " 3" + _sleek.itemInformKor[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch__4th")
				{
					levelStr = _sleek.itemInformKor[66] + " 4" + _sleek.itemInformKor[65];
				}else{
					levelStr = string.Empty;
				}
				
				// Spans 30% to 70% of the width and runs from 80% of the height down to the bottom
				// edge.
				GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.8f, Screen.width * 0.4f,
				
				Screen.height * 0.2f), levelStr);
			}else if(PlayerPrefs.GetInt("language") == 2)
			{
				// Language 2 branch. It repeats the language 1 layout and logic, reading statsJpn
				// and itemInformJpn at the same indices, so changes to positions or caps have to
				// be made in all three branches.
				if(GUI.Button(new Rect(Screen.width * 0.89f, Screen.height - Screen.width * 0.11f,
				
				Screen.width * 0.1f, Screen.width * 0.1f), "EXIT"))
				{
					ClickSound();
					
					strBool = false;
					
					accBool = false;
					
					actBool = false;
					
					vitBool = false;
					
					statsBool = false;
				
					Time.timeScale = 1;
				}
				
				GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f,
				
				Screen.height * 0.65f), string.Empty);
				
				// Same four attribute buttons; each opens its confirmation box only when
				// skillPoint is above zero.
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.21f, Screen.height * 0.15f,
					
				Screen.height * 0.15f), "Strength", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = true;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.37f, Screen.height * 0.15f,
				
				Screen.height * 0.15f), "Accuracy", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = false;
						
						accBool = true;
						
						actBool = false;
						
						vitBool = false;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.53f, Screen.height * 0.15f,
				
				Screen.height * 0.15f), "Activity", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = false;
						
						accBool = false;
						
						actBool = true;
						
						vitBool = false;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.69f, Screen.height * 0.15f,
				
				Screen.height * 0.15f), "Vitality", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = true;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.215f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.375f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.535f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.695f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.color = Color.green;
				
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				
				// Skill-point caption from statsJpn[8], right-aligned as in the language 1 branch.
				GUI.Label(new Rect(Screen.width * 0.59f, Screen.height * 0.17f, Screen.height * 0.3f,
				
				Screen.height * 0.1f), statsJpn[8] + ": " + _sleek.skillPoint);
				
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.23f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformJpn[5] + ":" + _sleek.strength);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.39f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformJpn[6] + ":" + _sleek.accuracy);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.55f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformJpn[7] + ":" + _sleek.activity);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.71f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformJpn[17] + ":" + _sleek.vitality);
				
				GUI.color = Color.white;
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.27f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsJpn[0]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.43f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsJpn[2]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.59f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsJpn[4]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.75f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsJpn[6]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.31f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsJpn[1]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.47f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsJpn[3]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.63f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsJpn[5]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.79f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsJpn[7]);

				if(strBool == true)
				{
					// The strength confirmation text uses itemInformJpn entries 123, 5 and 64; the
					// box geometry matches the other branches.
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), _sleek.itemInformJpn[123] + _sleek.itemInformJpn[5] +
					
					" = " + _sleek.strength + "\n\n" + _sleek.itemInformJpn[5] + 
					
					" +1\n\n" + _sleek.itemInformJpn[64] + "\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformJpn[24]))
					{
						// Same 255 cap and point check as before. A success spends one point,
						// raises strength and then calls equipSum.
						if(_sleek.strength < 255)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.strength++;
								
								_sleek.equipSum();
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformJpn[25]))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				if(accBool == true)
				{
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), _sleek.itemInformJpn[123] + _sleek.itemInformJpn[6] +
					
					" = " + _sleek.accuracy + "\n\n" + _sleek.itemInformJpn[6] + 
					
					" +1\n\n" + _sleek.itemInformJpn[64] + "\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformJpn[24]))
					{
						if(_sleek.accuracy < 255)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.accuracy++;
								
								_sleek.equipSum();
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformJpn[25]))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				if(actBool == true)
				{
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), _sleek.itemInformJpn[123] + _sleek.itemInformJpn[7] +
					
					" = " + _sleek.activity + "\n\n" + _sleek.itemInformJpn[7] + 
					
					" +1\n\n" + _sleek.itemInformJpn[64] + "\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformJpn[24]))
					{
						// Activity keeps its cap of 100 in this branch too.
						if(_sleek.activity < 100)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.activity++;
								
								_sleek.equipSum();
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformJpn[25]))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				if(vitBool == true)
				{
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), _sleek.itemInformJpn[123] + _sleek.itemInformJpn[17] +
					
					" = " + _sleek.vitality + "\n\n" + _sleek.itemInformJpn[17] + 
					
					" +1\n\n" + _sleek.itemInformJpn[64] + "\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformJpn[24]))
					{
						if(_sleek.vitality < 255)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.vitality++;
								
								_sleek.equipSum();
								
								// hpInField is again set from hp after equipSum for vitality.
								_sleek.hpInField = _sleek.hp;
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), _sleek.itemInformJpn[25]))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				// Box backgrounds are hidden for the Level, XP and area captions, as in the
				// language 1 branch.
				GUI.backgroundColor = Color.clear;
				
				GUI.color = Color.yellow;
				
				GUI.Box(new Rect(Screen.width * 0.15f, Screen.height * 0.13f, Screen.width * 0.2f,
				
				Screen.height * 0.1f), "Level : " + _sleek.lv);
				
				GUI.color = Color.white;
				
				GUI.Box(new Rect(Screen.width * 0.4f, Screen.height * 0.13f, Screen.width * 0.2f,
				
				Screen.height * 0.1f), "XP : " + _sleek.xp + "/" + _sleek.nextXp);
				
				string levelStr;
				
				// Same scene-name chain as the language 1 branch, taking its text from
				// itemInformJpn; unlisted scenes give an empty caption.
				if(Application.loadedLevelName == "Dungeon of Witch_4th")
				{
					levelStr = _sleek.itemInformJpn[66] + " 4" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch 4th")
				{
					levelStr = _sleek.itemInformJpn[66] + " 4" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch 3rd")
				{
					levelStr = _sleek.itemInformJpn[66] + " 3" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch 2nd")
				{
					levelStr = _sleek.itemInformJpn[66] + " 2" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch 1st")
				{
					levelStr = _sleek.itemInformJpn[66] + " 1" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Wood of Witch")
				{
					levelStr = _sleek.itemInformJpn[67];
				}else if(Application.loadedLevelName == "Karon Village")
				{
					levelStr = _sleek.itemInformJpn[68];
				}else if(Application.loadedLevelName == "Karon Palace 1st")
				{
					levelStr = _sleek.itemInformJpn[69] + " 1" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Karon Palace 2nd")
				{
					levelStr = _sleek.itemInformJpn[69] + " 2" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Karon Palace 3rd")
				{
					levelStr = _sleek.itemInformJpn[69] + " 3" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Karon Palace 4th")
				{
					levelStr = _sleek.itemInformJpn[69] + " 4" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Forgotten Cemetery")
				{
					levelStr = _sleek.itemInformJpn[70];
				}else if(Application.loadedLevelName == "Underground Cemetery 1st")
				{
					levelStr = _sleek.itemInformJpn[71] + " 1" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Underground Cemetery 2nd")
				{
					levelStr = _sleek.itemInformJpn[71] + " 2" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Underground Cemetery 3rd")
				{
					levelStr = _sleek.itemInformJpn[71] + " 3" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Underground Cemetery 4th")
				{
					levelStr = _sleek.itemInformJpn[71] + " 4" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Land of Ice")
				{
					levelStr = _sleek.itemInformJpn[72];
				}else if(Application.loadedLevelName == "Cristal Village")
				{
					levelStr = _sleek.itemInformJpn[73];
				}else if(Application.loadedLevelName == "Cristal Palace 1st")
				{
					levelStr = _sleek.itemInformJpn[74] + " 1" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Cristal Palace 2nd")
				{
					levelStr = _sleek.itemInformJpn[74] + " 2" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Cristal Palace 3rd")
				{
					levelStr = _sleek.itemInformJpn[74] + " 3" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Cristal Palace 4th")
				{
					levelStr = _sleek.itemInformJpn[74] + " 4" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Swamp of Witch")
				{
					levelStr = _sleek.itemInformJpn[75];
				}else if(Application.loadedLevelName == "Tower of Witch 1st")
				{
					levelStr = _sleek.itemInformJpn[76] + " 1" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Tower of Witch 2nd")
				{
					levelStr = _sleek.itemInformJpn[76] + " 2" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Tower of Witch 3rd")
				{
					levelStr = _sleek.itemInformJpn[76] + " 3" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Tower of Witch 4th")
				{
					levelStr = _sleek.itemInformJpn[76] + " 4" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Plain of Death")
				{
					levelStr = _sleek.itemInformJpn[77];
				}else if(Application.loadedLevelName == "Tower of Death 1st")
				{
					levelStr = _sleek.itemInformJpn[78] + " 1" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Tower of Death 2nd")
				{
					levelStr = _sleek.itemInformJpn[78] + " 2" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Tower of Death 3rd")
				{
					levelStr = _sleek.itemInformJpn[78] + " 3" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Tower of Death 4th")
				{
					levelStr = _sleek.itemInformJpn[78] + " 4" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Holy Road")
				{
					levelStr = _sleek.itemInformJpn[79];
				}else if(Application.loadedLevelName == "Holy Village")
				{
					levelStr = _sleek.itemInformJpn[80];
				}else if(Application.loadedLevelName == "Holy Castle 1st")
				{
					levelStr = _sleek.itemInformJpn[81] + " 1" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Holy Castle 2nd")
				{
					levelStr = _sleek.itemInformJpn[81] + " 2" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Holy Castle 3rd")
				{
					levelStr = _sleek.itemInformJpn[81] + " 3" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Holy Castle 4th")
				{
					levelStr = _sleek.itemInformJpn[81] + " 4" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Floating Mountain")
				{
					levelStr = _sleek.itemInformJpn[82];
				}else if(Application.loadedLevelName == "Floating Tower 1st")
				{
					levelStr = _sleek.itemInformJpn[83] + " 1" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Floating Tower 2nd")
				{
					levelStr = _sleek.itemInformJpn[83] + " 2" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Floating Tower 3rd")
				{
					levelStr = _sleek.itemInformJpn[83] + " 3" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Floating Tower 4th")
				{
					levelStr = _sleek.itemInformJpn[83] + " 4" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch_1st")
				{
					levelStr = _sleek.itemInformJpn[66] + " 1" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch_2nd")
				{
					levelStr = _sleek.itemInformJpn[66] + " 2" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch_3rd")
				{
					levelStr = _sleek.itemInformJpn[66] + " 3" + _sleek.itemInformJpn[65];
				}else if(Application.loadedLevelName == "Dungeon of Witch__4th")
				{
					levelStr = _sleek.itemInformJpn[66] + " 4" + _sleek.itemInformJpn[65];
				}else{
					levelStr = string.Empty;
				}
				
				GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.8f, Screen.width * 0.4f,
				
				Screen.height * 0.2f), levelStr);
			}else{
				// Fallback branch for every other "language" value, including 0 when the key has
				// never been saved. The labels above the panels still come from statsEng and
				// itemInformEng, but the confirmation boxes use fixed English text and Yes/No
				// buttons.
				if(GUI.Button(new Rect(Screen.width * 0.89f, Screen.height - Screen.width * 0.11f,
				
				Screen.width * 0.1f, Screen.width * 0.1f), "EXIT"))
				{
					ClickSound();
					
					strBool = false;
					
					accBool = false;
					
					actBool = false;
					
					vitBool = false;
					
					statsBool = false;
				
					Time.timeScale = 1;
				}
				
				GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f,
				
				Screen.height * 0.65f), string.Empty);
				
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.21f, Screen.height * 0.15f,
					
				Screen.height * 0.15f), "Strength", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = true;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.37f, Screen.height * 0.15f,
				
				Screen.height * 0.15f), "Accuracy", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = false;
						
						accBool = true;
						
						actBool = false;
						
						vitBool = false;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.53f, Screen.height * 0.15f,
				
				Screen.height * 0.15f), "Activity", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = false;
						
						accBool = false;
						
						actBool = true;
						
						vitBool = false;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.69f, Screen.height * 0.15f,
				
				Screen.height * 0.15f), "Vitality", "plus"))
				{
					ClickSound();
					
					if(_sleek.skillPoint > 0)
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = true;
					}else
					{
						_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
						
						_fadeScript.fadeSpeed = 0.5f;
						
						_fadeScript.fadeInSkil();
					}
				}
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.215f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.375f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.535f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.Box(new Rect(Screen.width * 0.21f + Screen.height * 0.155f, Screen.height * 0.695f,
				
				Screen.width * 0.6f - Screen.height * 0.18f, Screen.height * 0.14f), string.Empty);
				
				GUI.color = Color.green;
				
				GUI.skin.label.alignment = TextAnchor.UpperRight;
				
				// Caption from statsEng[8], followed by the remaining skill points.
				GUI.Label(new Rect(Screen.width * 0.59f, Screen.height * 0.17f, Screen.height * 0.3f,
				
				Screen.height * 0.1f), statsEng[8] + ": " + _sleek.skillPoint);
				
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.23f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformEng[5] + ":" + _sleek.strength);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.39f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformEng[6] + ":" + _sleek.accuracy);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.55f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformEng[7] + ":" + _sleek.activity);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.71f, Screen.height * 0.25f, Screen.height * 0.1f),
				
				_sleek.itemInformEng[17] + ":" + _sleek.vitality);
				
				GUI.color = Color.white;
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.27f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsEng[0]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.43f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsEng[2]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.59f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsEng[4]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.75f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsEng[6]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.31f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsEng[1]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.47f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsEng[3]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.63f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsEng[5]);
				
				GUI.Label(new Rect(Screen.width * 0.22f + Screen.height * 0.16f,
				
				Screen.height * 0.79f, Screen.height * 1f, Screen.height * 0.1f),
				
				string.Empty + statsEng[7]);

				if(strBool == true)
				{
					// Fixed English confirmation text, padded with trailing newlines like the
					// other branches so the Yes/No buttons fit below it.
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), "Current Strength = " + _sleek.strength + 
					
					"\n\nStrength +1\n\nIs it OK?\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), "Yes"))
					{
						// The strength cap of 255 applies here as well.
						if(_sleek.strength < 255)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.strength++;
								
								_sleek.equipSum();
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), "No"))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				if(accBool == true)
				{
					// Accuracy uses fixed English text; its cap and point handling match the
					// strength block.
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), "Current Accuracy = " + _sleek.accuracy + 
					
					"\n\nAccuracy +1\n\nIs it OK?\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), "Yes"))
					{
						if(_sleek.accuracy < 255)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.accuracy++;
								
								_sleek.equipSum();
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), "No"))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				if(actBool == true)
				{
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), "Current Activity = " + _sleek.activity + 
					
					"\n\nActivity +1\n\nIs it OK?\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), "Yes"))
					{
						// The activity cap is 100 here, matching the other branches.
						if(_sleek.activity < 100)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.activity++;
								
								_sleek.equipSum();
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), "No"))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				if(vitBool == true)
				{
					GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f,
					
					Screen.height * 0.3f), "Current Vitality = " + _sleek.vitality + 
					
					"\n\nVitality +1\n\nIs it OK?\n\n\n");
					
					if(GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), "Yes"))
					{
						if(_sleek.vitality < 255)
						{
							if(_sleek.skillPoint > 0)
							{
								_sleek.skillPoint--;
								
								_sleek.vitality++;
								
								_sleek.equipSum();
								
								// hpInField follows hp after each accepted vitality point.
								_sleek.hpInField = _sleek.hp;
								
								SkillUpSound();
							}else
							{
								_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
								
								_fadeScript.fadeSpeed = 0.5f;
								
								_fadeScript.fadeInSkil();
							}
						}else
						{
							ClickSound();
							
							_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
							
							_fadeScript.fadeSpeed = 0.5f;
							
							_fadeScript.fadeInSklv();
						}
					}
					
					if(GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.575f, Screen.width * 0.135f,
					
					Screen.height * 0.06f), "No"))
					{
						strBool = false;
						
						accBool = false;
						
						actBool = false;
						
						vitBool = false;
						
						ClickSound();
					}
				}
				
				GUI.backgroundColor = Color.clear;
				
				GUI.color = Color.yellow;
				
				GUI.Box(new Rect(Screen.width * 0.15f, Screen.height * 0.13f, Screen.width * 0.2f,
				
				Screen.height * 0.1f), "Level : " + _sleek.lv);
				
				GUI.color = Color.white;
				
				GUI.Box(new Rect(Screen.width * 0.4f, Screen.height * 0.13f, Screen.width * 0.2f,
				
				Screen.height * 0.1f), "XP : " + _sleek.xp + "/" + _sleek.nextXp);
				
				// Instead of a translated caption, this branch shows Application.loadedLevelName
				// directly. Its box starts at 82% of the height, and with a height of 20% it
				// extends 2% past the bottom edge.
				GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.82f, Screen.width * 0.4f,
				
				Screen.height * 0.2f), Application.loadedLevelName);
			}
		}
	}
	
	/// <summary>
	/// Plays the click clip only when the "effect" pref equals 1. A missing key reads as 0, so the
	/// sound stays off until that pref is saved as 1. PlayOneShot lets overlapping clicks play
	/// without cutting each other off.
	/// </summary>
	void ClickSound()
	{
		if(PlayerPrefs.GetInt("effect") == 1)
			GetComponent<AudioSource>().PlayOneShot(click);
	}
	
	/// <summary>
	/// Same "effect" check as ClickSound, playing skillUpSound once through this object's
	/// AudioSource.
	/// </summary>
	void SkillUpSound()
	{
		if(PlayerPrefs.GetInt("effect") == 1)
			GetComponent<AudioSource>().PlayOneShot(skillUpSound);
	}
}
