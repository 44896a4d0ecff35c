/*
 * Shows a speech line for one village character while the hero stands inside its trigger. For
 * characters whose names begin with "mer", it shows a clickable button that either picks a shop in
 * SleekInventory or opens a paid skill-point reset dialog. Start caches the hero, inventory and
 * action-button scripts from fixed scene paths and sets secondMeet from the saved "count" and the
 * loaded level. The trigger callbacks track presence, and OnGUI draws everything each GUI pass.
 * The reset dialog freezes time, then moves through pointBool, pointWipiBool and pointPointBool;
 * closing any of them puts timeScale back to 1.
 */
using UnityEngine;

public class enNpc : MonoBehaviour {
	
	private bool merchantBool;
	/// <summary>
	/// The lang value picks the field: 1 uses talk*, 2 uses talkJpn*, and anything else uses
	/// talkEng*. Ordinary characters use the first field of each pair before secondMeet and the
	/// second after it; merchants only ever use the first.
	/// </summary>
	public string talk1;
	public string talk2;
	public string talkEng1;
	public string talkEng2;
	public string talkJpn1;
	public string talkJpn2;
	private bool secondMeet;
	
	
	/// <summary>
	/// These are the dialog flags. OnGUI draws a dialog for each flag that is set, and each
	/// dialog's buttons clear their own flag.
	/// </summary>
	private bool pointBool;
	private bool pointWipiBool;
	private bool pointPointBool;
	
	private int lang;
	private Vector3 screenPos;
	private int goblLineIndex;
	private bool insidebool;
	private Transform target;
	
	private hrAction _hrScript;
	private SleekInventory _sleekScript;
	private guiBtAction _actionScript;
	
	void Start () {
		// The integer Random.Range excludes its upper bound, so this picks 65 to 69. It indexes
		// the gobl* line arrays once count reaches 20.
		goblLineIndex = Random.Range (65,70);
		lang = PlayerPrefs.GetInt("language");
		target = 		GameObject.Find("Player/Hero").transform;
		_hrScript = 	target.GetComponent<hrAction>();
		_sleekScript = 	GameObject.Find("Player/Inventory").GetComponent<SleekInventory>();
		_actionScript = GameObject.Find("Player/Controls/BtAction").GetComponent<guiBtAction>();
		
		// Names must have at least three characters, or Substring throws here; merchants also need
		// six characters for the role code read on click.
		if ( transform.name.Substring(0, 3) == "mer" )	merchantBool = true;
		else merchantBool = false;
		
		// Each village has its own first count value for the second-meet lines, plus an excluded
		// band starting at 10. For example, in Cristal Village count 11 falls in 10 to 11 and
		// gives false, while count 12 gives true; in Karon Village only count 10 is excluded.
		if (Application.loadedLevelName == "Karon Village") {
			if (PlayerPrefs.GetInt("count") >= 1 && !(PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 11))
				secondMeet = true;
			else secondMeet = false;
		}  else if (Application.loadedLevelName == "Cristal Village") {
			if (PlayerPrefs.GetInt("count") >= 2 && !(PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 12))
				secondMeet = true;
			else secondMeet = false;
		}  else if (Application.loadedLevelName == "Holy Village") {
			if (PlayerPrefs.GetInt("count") >= 3 && !(PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 13))
				secondMeet = true;
			else secondMeet = false;
		} else {
			secondMeet = false;
		}
		
	}

	/// <summary>
	/// Only colliders that carry hrAction change the flag, so other objects passing through leave
	/// it alone.
	/// </summary>
	void OnTriggerEnter ( Collider col ) {		
		if ( col.gameObject.GetComponent<hrAction>() )
			insidebool = true;
	}
	void OnTriggerExit ( Collider col ) {		
		if ( col.gameObject.GetComponent<hrAction>() )
			insidebool = false;
	}
	
	void OnGUI () {
		// While the hero is dead, miniBool is false or gameStop is set, nothing is drawn, and that
		// includes an open reset dialog and its buttons.
		if ( _hrScript.deadBool )	return;
		if ( !camMinimap.miniBool )	return;
		
		
		if ( guiBtAction.gameStop )	return;
		
		
		if ( lang == 1)
			GUI.skin.font = Resources.Load("font/heum", typeof(Font)) as Font;
		else 
			GUI.skin.font = Resources.Load("font/shiftychica", typeof(Font)) as Font;
		GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
		
		GUIStyle labelStyle = GUI.skin.label;
		
		int _fontsize;
		// Text scales with screen width. At 1280 pixels wide, 1280 * 0.02 = 25.6, which is cut to
		// 25.
		_fontsize = (int)(Screen.width*0.02f);
		GUI.skin.customStyles[7].fontSize = _fontsize;
		GUI.skin.customStyles[6].fontSize = _fontsize;
		GUI.skin.customStyles[5].fontSize = _fontsize;
		GUI.skin.customStyles[4].fontSize = _fontsize;
		GUI.skin.button.fontSize = _fontsize;
		GUI.skin.box.fontSize = _fontsize;
		labelStyle.fontSize = _fontsize;
		
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		
		// The anchor is 2.25 units above the character's pivot. A negative z means that point is
		// behind the camera; the return below then also skips the reset dialogs for this frame.
		screenPos = Camera.main.WorldToScreenPoint(new Vector3(transform.position.x, transform.position.y+2.25f, transform.position.z));
		
		if ( screenPos.z < 0 ) return;
		
		// Ordinary characters only get a box, not a button. Below count 20 it shows the
		// per-language talk line, and from 20 on it shows a gobl* line at goblLineIndex.
		if ( merchantBool == false ){
			if ( insidebool ){
				if ( lang == 1 ){
					if ( PlayerPrefs.GetInt("count") < 20 ){
						if ( secondMeet == false )
							GUI.Box(new Rect(screenPos.x-Screen.height*0.6f, Screen.height-screenPos.y, Screen.height*1.2f, Screen.height*0.07f), talk1, "talk");
						else
							GUI.Box(new Rect(screenPos.x-Screen.height*0.6f, Screen.height-screenPos.y, Screen.height*1.2f, Screen.height*0.07f), talk2, "talk");
					}
					else {
						GUI.Box(new Rect(screenPos.x-Screen.height*0.6f, Screen.height-screenPos.y, Screen.height*1.2f, Screen.height*0.07f), _sleekScript.goblKor[goblLineIndex], "talk");
					}
				}
				else if ( lang == 2 ){
					if ( PlayerPrefs.GetInt("count") < 20 ){
						if ( secondMeet == false )
							GUI.Box(new Rect(screenPos.x-Screen.height*0.6f, Screen.height-screenPos.y, Screen.height*1.2f, Screen.height*0.07f), talkJpn1, "talk");
						else
							GUI.Box(new Rect(screenPos.x-Screen.height*0.6f, Screen.height-screenPos.y, Screen.height*1.2f, Screen.height*0.07f), talkJpn2, "talk");
					}
					else {
						GUI.Box(new Rect(screenPos.x-Screen.height*0.6f, Screen.height-screenPos.y, Screen.height*1.2f, Screen.height*0.07f), _sleekScript.goblJpn[goblLineIndex], "talk");
					}
				}
				else {
					if ( PlayerPrefs.GetInt("count") < 20 ){
						if ( secondMeet == false )
							GUI.Box(new Rect(screenPos.x-Screen.height*0.6f, Screen.height-screenPos.y, Screen.height*1.2f, Screen.height*0.07f), talkEng1, "talk");
						else
							GUI.Box(new Rect(screenPos.x-Screen.height*0.6f, Screen.height-screenPos.y, Screen.height*1.2f, Screen.height*0.07f), talkEng2, "talk");
					}
					else {
						GUI.Box(new Rect(screenPos.x-Screen.height*0.6f, Screen.height-screenPos.y, Screen.height*1.2f, Screen.height*0.07f), _sleekScript.goblEng[goblLineIndex], "talk");
					}
				}
			}
		} else {
			if ( insidebool ){
				string text;
				if ( lang == 1 ) 		text = talk1;
				else if ( lang == 2 )	text = talkJpn1;
				else					text = talkEng1;
					
				if (GUI.Button(new Rect(screenPos.x-Screen.height*0.6f, Screen.height-screenPos.y, Screen.height*1.2f, Screen.height*0.07f), text, "talk")){
					// Characters 3 to 5 of the name choose the role. "Poi" freezes time and opens
					// the reset dialog. Any other code picks a shop entry for the current village,
					// and unknown codes fall back to goblWizard.
					if ( transform.name.Substring(3, 3) == "Poi" ){
						Time.timeScale = 0;
						pointBool = true;
					}
					else{
						// Outside the three villages selectNpc is left as it was, but the click
						// sound, att and GameStop below still run.
						if ( Application.loadedLevelName == "Karon Village"){
							if ( transform.name.Substring(3, 3) == "Wep" )			_sleekScript.selectNpc = SleekInventory.npc.karonWep;
							else if ( transform.name.Substring(3, 3) == "Arm" )		_sleekScript.selectNpc = SleekInventory.npc.karonClo;
							else if ( transform.name.Substring(3, 3) == "Ski" )		_sleekScript.selectNpc = SleekInventory.npc.karonSkil;
							else if ( transform.name.Substring(3, 3) == "Mak" )		_sleekScript.selectNpc = SleekInventory.npc.karonMak;
							else if ( transform.name.Substring(3, 3) == "Com" )		_sleekScript.selectNpc = SleekInventory.npc.karonCom;
							else 													_sleekScript.selectNpc = SleekInventory.npc.goblWizard;
						}
						else if ( Application.loadedLevelName == "Cristal Village"){
							if ( transform.name.Substring(3, 3) == "Wep" )			_sleekScript.selectNpc = SleekInventory.npc.CristalWep;
							else if ( transform.name.Substring(3, 3) == "Arm" )		_sleekScript.selectNpc = SleekInventory.npc.CristalClo;
							else if ( transform.name.Substring(3, 3) == "Ski" )		_sleekScript.selectNpc = SleekInventory.npc.CristalSkil;
							else if ( transform.name.Substring(3, 3) == "Mak" )		_sleekScript.selectNpc = SleekInventory.npc.CristalMak;
							else if ( transform.name.Substring(3, 3) == "Com" )		_sleekScript.selectNpc = SleekInventory.npc.CristalCom;
							else 													_sleekScript.selectNpc = SleekInventory.npc.goblWizard;
						}
						else if ( Application.loadedLevelName == "Holy Village"){
							if ( transform.name.Substring(3, 3) == "Wep" )			_sleekScript.selectNpc = SleekInventory.npc.holyWep;
							else if ( transform.name.Substring(3, 3) == "Arm" )		_sleekScript.selectNpc = SleekInventory.npc.holyClo;
							else if ( transform.name.Substring(3, 3) == "Ski" )		_sleekScript.selectNpc = SleekInventory.npc.holySkil;
							else if ( transform.name.Substring(3, 3) == "Mak" )		_sleekScript.selectNpc = SleekInventory.npc.holyMak;
							else if ( transform.name.Substring(3, 3) == "Com" )		_sleekScript.selectNpc = SleekInventory.npc.holyCom;
							else 													_sleekScript.selectNpc = SleekInventory.npc.goblWizard;
						}
						_sleekScript.GetClickSound();
						_hrScript.att("0");
						_actionScript.GameStop(true);
					}
				}
				// The pointer bobs by up to 5 pixels. Time.time is scaled time, so the bobbing
				// stops while timeScale is 0 during the reset dialog.
				GUI.DrawTexture(new Rect (screenPos.x-Screen.height*0.04f, Screen.height-screenPos.y-Screen.height*0.07f + Mathf.Cos(Time.time*4f)*5f, Screen.height*0.08f, Screen.height*0.08f), Resources.Load("gui/finger", typeof(Texture2D)) as Texture2D);
			}
		}
		
		// Korean and Japanese texts come from fixed indices in the inventory's itemInform arrays;
		// English is written inline.
		string restoreAskText, costText, yesText, noText, skillPointText, noWipiText, noPointText;
		
		if ( lang == 1){
			restoreAskText = _sleekScript.itemInformKor[124];
			costText = _sleekScript.itemInformKor[125];
			yesText = _sleekScript.itemInformKor[24];
			noText = _sleekScript.itemInformKor[25];
			skillPointText = _sleekScript.itemInformKor[126];
			noWipiText = _sleekScript.itemInformKor[52];
			noPointText = _sleekScript.itemInformKor[94];
		}
		else if ( lang == 2 ){ 
			restoreAskText = _sleekScript.itemInformJpn[124];
			costText = _sleekScript.itemInformJpn[125];
			yesText = _sleekScript.itemInformJpn[24];
			noText = _sleekScript.itemInformJpn[25];
			skillPointText = _sleekScript.itemInformJpn[126];
			noWipiText = _sleekScript.itemInformJpn[52];
			noPointText = _sleekScript.itemInformJpn[94];
		}
		else{ 
			restoreAskText = "Do you restore All Skill Point?";
			costText = "Cost : ";
			yesText = "YES";
			noText = "NO";
			skillPointText = "Skill Point: ";
			noWipiText = "You don`t have ENOUGH wipi!";
			noPointText = "You don`t have the Skill Point!";
		}
		
		
		if ( pointBool ){
			// The dialog is two boxes over the same rect: this one holds the question and the 5000
			// cost, and the second, with a clear background and yellow text, shows skill points
			// before and after.
			GUI.Box(new Rect(Screen.width*0.15f, Screen.height*0.3f, Screen.width*0.7f, Screen.height*0.4f), "\n\n" + restoreAskText + "\n\n--" + costText + "5000--\n\n\n\n\n\n");
			GUI.backgroundColor = new Color ( 0f, 0f, 0f, 0f );
			GUI.color = Color.yellow;
			// For example, skillPoint 3 with activity 2, accuracy 1, strength 4 and vitality 0
			// gives spentPoints 7, and the display reads 3 -> 10.
			int spentPoints = _sleekScript.activity + _sleekScript.accuracy + _sleekScript.strength + _sleekScript.vitality;
			int restoredPoints = _sleekScript.skillPoint + _sleekScript.activity + _sleekScript.accuracy + _sleekScript.strength + _sleekScript.vitality;
			GUI.Box(new Rect(Screen.width*0.15f, Screen.height*0.3f, Screen.width*0.7f, Screen.height*0.4f), "\n\n\n\n\n\n" + skillPointText + _sleekScript.skillPoint + " -> " + restoredPoints + "\n\n" );
			// Colours are put back so that later GUI calls in this pass draw normally.
			GUI.backgroundColor = new Color ( 1f, 1f, 1f, 1f );
			GUI.color = Color.white;
			
			if (GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.625f, Screen.width*0.19f, Screen.height*0.06f), yesText)){
				// A reset needs at least 5000 wipi and some points spent. Otherwise the dialog is
				// swapped for a notice dialog and time stays frozen until its OK button.
				if ( _sleekScript.wipi >= 5000 ){
					if ( spentPoints != 0 ){
						_sleekScript.GetCoinBig();
						_sleekScript.wipi-=5000;
						_sleekScript.skillPoint += spentPoints;
						
						// Stats are zeroed after being added back, so skillPoint plus the four
						// stats keeps the same total.
						_sleekScript.activity = _sleekScript.accuracy = _sleekScript.strength = _sleekScript.vitality = 0;
						Time.timeScale = 1f;
						pointBool = false;
					}
					else {
						pointPointBool = true;
						pointBool = false;
					}
					
				} else {
					pointWipiBool = true;
					pointBool = false;
				}
			}
			
			// Closing with this button costs nothing and unfreezes time.
			if (GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.625f, Screen.width*0.19f, Screen.height*0.06f), noText)){
				_sleekScript.GetClickSound();
				Time.timeScale = 1f;
				pointBool = false;
			}
		}
		// These notice dialogs are the only way out of a failed reset, and their OK buttons
		// restore timeScale.
		if ( pointWipiBool ){
			GUI.Box(new Rect(Screen.width*0.15f, Screen.height*0.3f, Screen.width*0.7f, Screen.height*0.4f), "\n\n" + noWipiText + "\n\n");
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.625f, Screen.width*0.2f, Screen.height*0.06f), "OK")){
				_sleekScript.GetClickSound();
				Time.timeScale = 1f;
				pointWipiBool = false;
			}
		}
		if ( pointPointBool ){
			GUI.Box(new Rect(Screen.width*0.15f, Screen.height*0.3f, Screen.width*0.7f, Screen.height*0.4f), "\n\n" + noPointText + "\n\n");
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.625f, Screen.width*0.2f, Screen.height*0.06f), "OK")){
				_sleekScript.GetClickSound();
				Time.timeScale = 1f;
				pointPointBool = false;
			}
		}
		
		
		
	}
	
	
}
