/*
 * Implements a door trigger that either offers to travel to the scene named in nextDungeon or says
 * the way is still closed, depending on saved progress. Start decides once, from the saved "count"
 * and the current level name, whether passage is open. Entering or leaving the trigger with an
 * object carrying hrAction toggles insideBool and calls guiFadeInOut's save fades. OnGUI draws the
 * dialog while insideBool is set, and choosing yes runs LoadMenu, which fades out and loads the
 * next scene.
 */
using UnityEngine;
using System.Collections;

public class bgDoorNext2 : MonoBehaviour
{
	/// <summary>
	/// Set only while an hrAction collider is inside; OnGUI draws nothing unless it is true, and
	/// both buttons, trigger exit and LoadMenu clear it.
	/// </summary>
	private bool insideBool;
	/// <summary>
	/// Computed once in Start; if saved progress changes later in the same scene, this door does
	/// not notice.
	/// </summary>
	private bool nextBool;
	/// <summary>
	/// Used both as the scene name for Application.LoadLevel and as text in the English messages.
	/// </summary>
	public string nextDungeon;
	/// <summary>
	/// Read once; 1 selects the itemInformKor texts, 2 the itemInformJpn texts, and any other value
	/// falls back to the English literals.
	/// </summary>
	private int lang;
	private guiFadeInOut _fadeScript;
	private hrMouse _mouseScript;
	private SleekInventory _sleek;
	private camMinimap _minimapScript;
	
	void Start ()
	{
		lang = PlayerPrefs.GetInt("language");
		
		insideBool = false;
		nextBool = false;
		
		_sleek = GameObject.Find("Player/Inventory").GetComponent<SleekInventory>();

		// Below 10, Karon, Cristal, Holy and Wood of Witch open at counts 1, 2, 3 and 4; from 10
		// to 19 they open at 11 to 14. For example, count 2 in Holy Village stays closed, but
		// count 3 opens. Exactly 20 opens in any scene, while counts above 20 and scenes not
		// listed stay closed.
		if(PlayerPrefs.GetInt("count") < 10)
		{
			if (Application.loadedLevelName == "Karon Village")
			{
				if(PlayerPrefs.GetInt("count") >= 1)
				{
					nextBool = true;
				}
				else
				{
					nextBool = false;
				}
			}
			else if (Application.loadedLevelName == "Cristal Village")
			{
				if(PlayerPrefs.GetInt("count") >= 2)
				{
					nextBool = true;
				}
				else
				{
					nextBool = false;
				}
			}
			else if (Application.loadedLevelName == "Holy Village")
			{
				if(PlayerPrefs.GetInt("count") >= 3)
				{
					nextBool = true;
				}
				else
				{
					nextBool = false;
				}
			}
			else if (Application.loadedLevelName == "Wood of Witch")
			{
				if(PlayerPrefs.GetInt("count") >= 4)
				{
					nextBool = true;
				}
				else
				{
					nextBool = false;
				}
			}
			else
			{
				nextBool = false;
			}
		}
		else if( PlayerPrefs.GetInt("count") >= 10 &&  PlayerPrefs.GetInt("count") < 20)
		{
			if (Application.loadedLevelName == "Karon Village")
			{
				if(PlayerPrefs.GetInt("count") >= 11)
				{
					nextBool = true;
				}
				else
				{
					nextBool = false;
				}
			}
			else if (Application.loadedLevelName == "Cristal Village")
			{
				if(PlayerPrefs.GetInt("count") >= 12)
				{
					nextBool = true;
				}
				else
				{
					nextBool = false;
				}
			}
			else if (Application.loadedLevelName == "Holy Village")
			{
				if(PlayerPrefs.GetInt("count") >= 13)
				{
					nextBool = true;
				}
				else
				{
					nextBool = false;
				}
			}
			else if (Application.loadedLevelName == "Wood of Witch")
			{
				if(PlayerPrefs.GetInt("count") >= 14)
				{
					nextBool = true;
				}
				else
				{
					nextBool = false;
				}
			}
			else
			{
				nextBool = false;
			}
		}
		else if(PlayerPrefs.GetInt("count") == 20)
		{
			nextBool = true;
		}
		else
		{
			nextBool = false;
		}
		
		// GameObject.Find returns null when nothing matches, so a scene without these objects
		// fails here with a NullReferenceException.
		_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
		_mouseScript = GameObject.Find("Player/Mouse").GetComponent<hrMouse>();
	} // Start:
	
	void OnTriggerEnter(Collider col)
	{
		// The fade is touched only when passage is open, so a closed door shows its message
		// without dimming the screen.
		if (col.gameObject.GetComponent<hrAction>())
		{
			if(nextBool == true)
			{
				_fadeScript.fadeSpeed = 0.2f;
				_fadeScript.fadeOutSave();
			}
			
			insideBool = true;
		}
	} // OnTriggerEnter:
	
	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.GetComponent<hrAction>())
		{
			if(nextBool == true)
			{
				// Leaving restores the screen with fadeInSave at speed 0.5, while entering used
				// 0.2.
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSave();
			}
			
			insideBool = false;
		}
	} // OnTriggerExit:
	
	void OnGUI()
	{
		// No dialog is drawn while camMinimap.miniBool is false, the game is stopped, or mouseInt
		// is above zero.
		if(!camMinimap.miniBool || guiBtAction.gameStop || _mouseScript.mouseInt > 0)
		{
			return;
		}
		
	    if(insideBool == true)
		{
				// The skin is reloaded and resized on every OnGUI call. Font size is 2% of screen
				// width, so at 1280 pixels it is 25, since 25.6 is truncated.
				GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
				GUI.depth = -1;
				
				GUIStyle contentStyle = GUI.skin.label;
				int fontSize = (int)(Screen.width*0.02f);
				GUI.skin.customStyles[7].fontSize = fontSize;
				GUI.skin.customStyles[6].fontSize = fontSize;
				GUI.skin.customStyles[5].fontSize = fontSize;
				GUI.skin.customStyles[4].fontSize = fontSize;
				GUI.skin.button.fontSize = fontSize;
				GUI.skin.box.fontSize = fontSize;
				contentStyle.fontSize = fontSize;
				
				GUI.depth = 100;
				
				if(nextBool == true)
				{
					if(lang == 1)
					{
						// The newlines pad the text vertically in a box that covers the middle 30%
						// of the screen. The two buttons sit side by side at 36% and 50.5% of the
						// width, each 13.5% wide.
						GUI.Box(new Rect(Screen.width*0.35f, Screen.height*0.35f, Screen.width*0.3f, Screen.height*0.3f), "\n\n\n\n" + _sleek.itemInformKor[84] + "\n\n\n\n");
			
						// Yes restores the fade, hides the dialog and starts LoadMenu; No does the
						// same without loading.
						if(GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), _sleek.itemInformKor[24]))
						{
							_fadeScript.fadeSpeed = 0.5f;
							_fadeScript.fadeInSave();
							insideBool = false;
							
							StartCoroutine(LoadMenu());
						}
			
						if(GUI.Button(new Rect(Screen.width*0.505f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), _sleek.itemInformKor[25]))
						{
							_fadeScript.fadeSpeed = 0.5f;
							_fadeScript.fadeInSave();
							insideBool = false;
						}
					}
					else if(lang == 2)
					{
						GUI.Box(new Rect(Screen.width*0.35f, Screen.height*0.35f, Screen.width*0.3f, Screen.height*0.3f), "\n\n\n\n" + _sleek.itemInformJpn[84] + "\n\n\n\n");
			
						if(GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), _sleek.itemInformJpn[24]))
						{
							_fadeScript.fadeSpeed = 0.5f;
							_fadeScript.fadeInSave();
							insideBool = false;
							
							StartCoroutine(LoadMenu());
						}
			
						if(GUI.Button(new Rect(Screen.width*0.505f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), _sleek.itemInformJpn[25]))
						{
							_fadeScript.fadeSpeed = 0.5f;
							_fadeScript.fadeInSave();
							insideBool = false;
						}
					}
					else
					{
		                GUI.Box(new Rect(Screen.width*0.35f, Screen.height*0.35f, Screen.width*0.3f, Screen.height*0.3f), "\n\nDo you want to go to the\n\n--" + nextDungeon + "--\n\n\n\n");
		
		                if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), "Yes"))
						{
							_fadeScript.fadeSpeed = 0.5f;
							_fadeScript.fadeInSave();
							insideBool = false;
							
							StartCoroutine(LoadMenu());
						}
		
		                if (GUI.Button(new Rect(Screen.width*0.505f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), "No"))
						{
							_fadeScript.fadeSpeed = 0.5f;
							_fadeScript.fadeInSave();
							insideBool = false;
						}
					}
				}
				else
				{
					if(lang == 1)
					{
						// Entries 85 and 88 of the language array together make up the closed-door
						// message.
						GUI.Box(new Rect(Screen.width*0.35f, Screen.height*0.35f, Screen.width*0.3f, Screen.height*0.3f), _sleek.itemInformKor[85] + "\n\n\n" + _sleek.itemInformKor[88] + "\n\n\n");
					}
					else if(lang == 2)
					{
						GUI.Box(new Rect(Screen.width*0.35f, Screen.height*0.35f, Screen.width*0.3f, Screen.height*0.3f), _sleek.itemInformJpn[85] + "\n\n\n" + _sleek.itemInformJpn[88] + "\n\n\n");
					}
					else
					{
						GUI.Box(new Rect(Screen.width*0.35f, Screen.height*0.35f, Screen.width*0.3f, Screen.height*0.3f), "You can`t Goto the\n\n--" + nextDungeon + "-- YET.");
					}
				}
		} // if(insideBool == true):
	} // OnGUI:
	
	/// <summary>
	/// In order, it sets SleekInventory.initiate to 100 and loadStop, stores the current scene as
	/// "preDungeon", and flags the minimap's exitBoolFin. It then waits 0.5 s, fades out, and after
	/// another 1.5 s loads nextDungeon, about 2 s in all.
	/// </summary>
	IEnumerator LoadMenu ()
	{
		SleekInventory.initiate = 100;
		_fadeScript.loadStop = true;
		
		PlayerPrefs.SetString("preDungeon", Application.loadedLevelName);
		
		_minimapScript = GameObject.Find("Player/MapCamera").GetComponent<camMinimap>();
		_minimapScript.exitBoolFin = true;
		
		yield return new WaitForSeconds(0.5f);
		_fadeScript.fadeOut();
		yield return new WaitForSeconds(1.5f);
		
		// Clearing it again stops OnGUI from drawing if the player re-entered during the waits.
		insideBool = false;
		Application.LoadLevel(nextDungeon);
	} // LoadMenu:
} // Class:
