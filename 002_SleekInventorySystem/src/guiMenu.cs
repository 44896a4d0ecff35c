/*
 * Runs a touch-driven title menu. Update raycasts each new touch and picks an action by the name
 * of the object hit; each tap either opens one modal panel or starts a fade-out and a
 * scene-loading coroutine. OnGUI draws every panel whose boolean flag is set. It reads labels from
 * the inventory component's three string tables by the saved language code and writes language,
 * difficulty, music and effect choices to PlayerPrefs. This object's AudioSource carries both
 * click sounds and the soundtrack; AudioCheck picks a track or turns on repeat-all, and Update
 * moves repeat-all to the next track whenever one ends.
 */
using UnityEngine;
using System.Collections;

public class guiMenu : MonoBehaviour {
	/// <summary>
	/// Played as a one-shot by ClickSound, and directly by the effects toggle when effects are
	/// switched on.
	/// </summary>
	public AudioClip click;
	/// <summary>
	/// AudioCheck and the repeat-all sequence in Update read indexes 0 to 13 of this array, so it
	/// needs at least 14 clips.
	/// </summary>
	public AudioClip[] soundTrack;
	/// <summary>
	/// 0 means repeat-all is off. AudioCheck(14) sets it to 1. Each time the track ends, Update
	/// raises it and plays soundTrack[repeatOST-2]. At 16 it wraps back to 2, so it cycles through
	/// 2..15 and plays tracks 0..13 in a loop.
	/// </summary>
	private int repeatOST = 0;

	/// <summary>
	/// Tappable menu objects. Update matches taps by GameObject name, not through these references;
	/// FixedUpdate uses these references only to wobble the objects.
	/// </summary>
	public Transform menuSNew;
	public Transform menuSLoad;
	public Transform menuSLang;
	public Transform menuSOption;
	public Transform menuSCafe;
	
	/// <summary>
	/// Shared fader. Its fadeSpeed is set before each fadeInLoad or fadeOutLoad call. Its own
	/// AudioSource plays the menu background music, which is separate from this object's soundtrack
	/// source.
	/// </summary>
	guiFadeInOut _fadeScript;
	/// <summary>
	/// Modal flags for the five panels. Update ignores every menu tap while any of them is true, so
	/// a tap opens at most one panel. confirmBool is reached only through the yes button of the
	/// newBool dialog.
	/// </summary>
	private bool newBool = false;
	private bool confirmBool = false;
	private bool optionBool = false;
	private bool langBool = false;
	private bool cafeBool = false;

	/// <summary>
	/// Tab flags for the options panel. Each tab button sets exactly one of them and clears the
	/// other five. With none set, the panel shows softTexture.
	/// </summary>
	private bool recordBool = false;
	private bool soundBool = false;
	private bool ostBool = false;
	private bool tutorialBool = false;
	private bool informBool = false;
	private bool difficultBool = false;

	public Texture2D softTexture;
	public Texture2D tutorialTexture;
	public Texture2D informTexture;
	/// <summary>
	/// Inventory component holding the Kor, Jpn and Eng label tables and the player level that the
	/// server button checks.
	/// </summary>
	private SleekInventory _sleek;
	/// <summary>
	/// Saved language code. 1 selects the Kor table, 2 the Jpn table, and any other value the Eng
	/// table or English literal strings.
	/// </summary>
	private int lang;

	/// <summary>
	/// Title of the track now playing, shown in the OST tab. It is cleared every time another tab's
	/// content is drawn and when the options panel closes.
	/// </summary>
	private string ostString = string.Empty;
	/// <summary>
	/// l1 to l14 are track titles, used for the buttons and for the repeat-all captions in Update;
	/// l15 is the repeat-all button label. They are filled only while the OST tab is drawn, and
	/// repeat-all can only be started from that tab.
	/// </summary>
	private string l1 = string.Empty;
	private string l2 = string.Empty;
	private string l3 = string.Empty;
	private string l4 = string.Empty;
	private string l5 = string.Empty;
	private string l6 = string.Empty;
	private string l8 = string.Empty;
	private string l9 = string.Empty;
	private string l10 = string.Empty;
	private string l11 = string.Empty;
	private string l12 = string.Empty;
	private string l13 = string.Empty;
	private string l14 = string.Empty;
	private string l15 = string.Empty;
	private string l7 = string.Empty;
	
	/// <summary>
	/// Reads the saved language and caches the inventory and fader components by scene path. It
	/// then starts a slow fade-in and hides the on-screen game controls. The Player object must
	/// have every child path used here, because no lookup result is checked for null before use.
	/// </summary>
	private void Start(){
		lang = PlayerPrefs.GetInt("language");

		_sleek = GameObject.Find("Player/Inventory").GetComponent<SleekInventory>();
		_fadeScript = GameObject.Find("Menu").GetComponent<guiFadeInOut>();
		// Fade-in speed of 0.05, against the 0.5 set before every fade-out in this class.
		_fadeScript.fadeSpeed = 0.05f;
		_fadeScript.fadeInLoad();
		
		Transform _player = GameObject.Find("Player").transform;

		Transform _iconBt0 = _player.FindChild("Controls/Bt0");
		// A zero scale makes a control invisible while it stays active in the scene.
		Vector3 nullScale = Vector3.zero;

		Transform _joystickCircle = _player.FindChild("Controls/JoystickCircle");
		_joystickCircle.localScale = nullScale;

		Transform _iconLever = _player.FindChild("Controls/BtLever");
		_iconLever.localScale = nullScale;
		
		Transform _iconAction = _player.FindChild("Controls/BtAction");
		_iconAction.localScale = nullScale;
		
		Transform _iconcom = _player.FindChild("Controls/BtCompass");
		_iconcom.localScale = nullScale;
		
		Transform _iconbc = _player.FindChild("Controls/BtC");
		_iconbc.localScale = nullScale;
		
		Transform _iconbb = _player.FindChild("Controls/BtB");
		_iconbb.localScale = nullScale;
		
		Transform _iconba = _player.FindChild("Controls/BtA");
		_iconba.localScale = nullScale;
		
		_iconBt0.localScale = nullScale;
	}
	

	/// <summary>
	/// Handles menu taps and advances the repeat-all soundtrack. Only touches in their Began phase
	/// count. Each one is raycast from the main camera, and the name of the collider's object picks
	/// the action.
	/// </summary>
	private void Update(){
		RaycastHit hit = new RaycastHit();
		for (int i = 0; i < Input.touchCount; ++i) {
			if (Input.GetTouch(i).phase.Equals(TouchPhase.Began)) {
				Ray ray  = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray, out hit)) {
					if(hit.transform.name == "menuSNew"){
						// Any open panel blocks every menu tap. The return also ends this Update
						// early, so the soundtrack check further down is skipped for that frame.
						if(newBool){return;}
						if(confirmBool){return;}
						if(optionBool){return;}
						if(langBool){return;}
						if(cafeBool){return;}

						// With no story progress and a zero count there is nothing to overwrite,
						// so a new game starts at once. Otherwise the overwrite dialog (newBool)
						// opens first.
						if(PlayerPrefs.GetInt("story") == 0 && PlayerPrefs.GetInt("count") == 0){
							// Fades out faster than Start's fade-in. NewStart waits 1.5 seconds
							// before loading, which leaves time for the fade to run.
							_fadeScript.fadeSpeed = 0.5f;
							_fadeScript.fadeOutLoad();
							StartCoroutine(NewStart());
						} else{
							newBool = true;
						}
					} else if(hit.transform.name == "menuSLoad"){
						if(newBool){return;}
						if(confirmBool){return;}
						if(optionBool){return;}
						if(langBool){return;}
						if(cafeBool){return;}
						
						// Exact complement of the new-game test: loading happens only when some
						// progress exists. With an empty save the tap does nothing, not even a
						// click sound.
						if(PlayerPrefs.GetInt("story") != 0 || PlayerPrefs.GetInt("count") != 0){
							_fadeScript.fadeSpeed = 0.5f;
							_fadeScript.fadeOutLoad();
							StartCoroutine(LoadLevel());
						}
					} else if(hit.transform.name == "menuSOption"){
						if(newBool){return;}
						if(confirmBool){return;}
						if(optionBool){return;}
						if(langBool){return;}
						if(cafeBool){return;}
						
						// Opening a panel only sets its flag; OnGUI draws it from the next GUI
						// pass on.
						optionBool = true;
						ClickSound();
					} else if(hit.transform.name == "menuSLang"){
						if(newBool){return;}
						if(confirmBool){return;}
						if(optionBool){return;}
						if(langBool){return;}
						if(cafeBool){return;}
						
						langBool = true;
						ClickSound();
					} else if(hit.transform.name == "menuSCafe"){
						if(newBool){return;}
						if(confirmBool){return;}
						if(optionBool){return;}
						if(langBool){return;}
						if(cafeBool){return;}
						
						cafeBool = true;
						ClickSound();
					}
				}
			}
		}


		// Repeat-all advances only when the source has stopped and music is saved as 1. With music
		// off, the sequence pauses at its current position.
		if(repeatOST != 0){
			if(!GetComponent<AudioSource>().isPlaying){
				if(PlayerPrefs.GetInt("music") == 1){
					repeatOST ++;
					// Trace: AudioCheck sets 1, and the first silent frame makes it 2, so case 1
					// shows l1 and soundTrack[0] plays. After soundTrack[13] (value 15) the next
					// step gives 16, which wraps to 2 and starts again from soundTrack[0].
					if(repeatOST == 16){repeatOST = 2;}

					// The label index is repeatOST-1 and the clip index is repeatOST-2, so label
					// lN always pairs with soundTrack[N-1], the same pairing AudioCheck uses.
					switch (repeatOST-1) {
					case 1:
						ostString = l1;
						break;
					case 2:
						ostString = l2;
						break;
					case 3:
						ostString = l3;
						break;
					case 4:
						ostString = l4;
						break;
					case 5:
						ostString = l5;
						break;
					case 6:
						ostString = l6;
						break;
					case 7:
						ostString = l7;
						break;
					case 8:
						ostString = l8;
						break;
					case 9:
						ostString = l9;
						break;
					case 10:
						ostString = l10;
						break;
					case 11:
						ostString = l11;
						break;
					case 12:
						ostString = l12;
						break;
					case 13:
						ostString = l13;
						break;
					case 14:
						ostString = l14;
						break;
					default:
						break;
					}
					// This assignment replaces whatever clip was set, including one chosen earlier
					// through AudioCheck.
					GetComponent<AudioSource>().clip = soundTrack[repeatOST-2];
					GetComponent<AudioSource>().Play();
				}
			}
		}
	}
	
	/// <summary>
	/// Wobbles this object and each menu object around the x axis by a sine or cosine of time,
	/// keeping y and z at 270. Example at Time.time 0: menuSNew gets x = 286.7231 + 1.9 = 288.6231.
	/// menuSLoad and menuSLang use the same formula, so they move in step.
	/// </summary>
	private void FixedUpdate () {
		transform.rotation = Quaternion.Euler(new Vector3(282.5744f+Mathf.Cos(Time.time*1f)*2f,270f,270f));
		
		menuSNew.rotation = Quaternion.Euler(new Vector3(286.7231f+Mathf.Cos(Time.time*30f)*1.9f,270f,270f));
		menuSLoad.rotation = Quaternion.Euler(new Vector3(278.3206f+Mathf.Sin(Time.time*27f)*1.7f,270f,270f));
		menuSLang.rotation = Quaternion.Euler(new Vector3(278.3206f+Mathf.Sin(Time.time*27f)*1.7f,270f,270f));
		menuSOption.rotation = Quaternion.Euler(new Vector3(275.102f-Mathf.Cos(Time.time*22f)*1.3f,270f,270f));
		menuSCafe.rotation = Quaternion.Euler(new Vector3(278.3206f+Mathf.Sin(Time.time*27f)*1f,270f,270f));
	}

	/// <summary>
	/// Immediate-mode GUI that can run several times per frame. Each call reloads the skin, resets
	/// font sizes and box alignment, draws the progress and difficulty badges, and then draws
	/// whichever panels are flagged. Labels come from fixed indexes: the Kor table is read up to
	/// 142, Jpn up to 138 and Eng up to 38.
	/// </summary>
	private void OnGUI(){
		GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;

		GUIStyle labelStyle = GUI.skin.label;
		// Text scales with screen width at 2%, truncated. Example: a screen 1280 pixels wide gives
		// 25.6, so the size is 25.
		int size = (int)(Screen.width*0.02f);
		// The skin must define custom styles at indexes 4, 5, 9 and 11.
		GUI.skin.customStyles[11].fontSize = size;
		GUI.skin.customStyles[9].fontSize = size;
		GUI.skin.customStyles[5].fontSize = size;
		GUI.skin.customStyles[4].fontSize = size;
		GUI.skin.button.fontSize = size;
		GUI.skin.box.fontSize = size;
		labelStyle.fontSize = size;
		// Resetting this on every call undoes the left and right alignments that the record tab
		// sets on the same box style.
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		
		GUI.color = Color.white;
		
		// Languages 1 and 2 share one font; every other code uses the second font.
		if(lang == 1){
			GUI.skin.font = Resources.Load("font/heum", typeof(Font)) as Font;
		} else if(lang == 2){
			GUI.skin.font = Resources.Load("font/heum", typeof(Font)) as Font;
		} else{
			GUI.skin.font = Resources.Load("font/shiftychica", typeof(Font)) as Font;
		}

		// Filled by the language branch below. That branch also assigns both colors on every path,
		// as C# requires before they are read.
		string difficultString = string.Empty;
		int dfc = PlayerPrefs.GetInt("difficult");


		// A clear background makes the two badges show as text without a visible box.
		GUI.backgroundColor = Color.clear;

		string informString = string.Empty;
		Color informColor;
		Color difficultColor;
		// Progress badge: count 10 to 19 shows label 19 in yellow, exactly 20 shows label 20 in
		// magenta, and anything else (below 10 or above 20) shows label 18 in white. Difficulty
		// badge: 0 is white, 1 is yellow, and any other value is magenta with label 135.
		if(lang == 1){
			if(PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 20){
				informColor = Color.yellow;
				informString = _sleek.itemInformKor[19];
			} else if(PlayerPrefs.GetInt("count") == 20){
				informColor = Color.magenta;
				informString = _sleek.itemInformKor[20];
			} else{
				informString = _sleek.itemInformKor[18];
				informColor = Color.white;
			}

			if(dfc == 0){
				difficultString = _sleek.itemInformKor[132] + ": " + _sleek.itemInformKor[133];
				difficultColor = Color.white;
			} else if(dfc == 1){
				difficultString = _sleek.itemInformKor[132] + ": " + _sleek.itemInformKor[134];
				difficultColor = Color.yellow;
			} else {
				difficultString = _sleek.itemInformKor[132] + ": " + _sleek.itemInformKor[135];
				difficultColor = Color.magenta;
			}
		} else if(lang == 2){
			if(PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 20){
				informColor = Color.yellow;
				informString = _sleek.itemInformJpn[19];
			} else if(PlayerPrefs.GetInt("count") == 20){
				informColor = Color.magenta;
				informString = _sleek.itemInformJpn[20];
			} else{
				informString = _sleek.itemInformJpn[18];
				informColor = Color.white;
			}

			if(dfc == 0){
				difficultString = _sleek.itemInformJpn[132] + ": " + _sleek.itemInformJpn[133];
				difficultColor = Color.white;
			} else if(dfc == 1){
				difficultString = _sleek.itemInformJpn[132] + ": " + _sleek.itemInformJpn[134];
				difficultColor = Color.yellow;
			} else {
				difficultString = _sleek.itemInformJpn[132] + ": " + _sleek.itemInformJpn[135];
				difficultColor = Color.magenta;
			}
		} else{
			// The third language takes the progress label from its table but writes the difficulty
			// text as literal strings.
			if(PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 20){
				informColor = Color.yellow;
				informString = _sleek.itemInformEng[19];
			} else if(PlayerPrefs.GetInt("count") == 20){
				informColor = Color.magenta;
				informString = _sleek.itemInformEng[20];
			} else{
				informString = _sleek.itemInformEng[18];
				informColor = Color.white;
			}

			if(dfc == 0){
				difficultString = "Difficulty: Heaven";
				difficultColor = Color.white;
			} else if(dfc == 1){
				difficultString = "Difficulty: Earth";
				difficultColor = Color.yellow;
			} else {
				difficultString = "Difficulty: Hell";
				difficultColor = Color.magenta;
			}

		}


		// Progress badge at the top left and difficulty badge at the top right, each a fifth of
		// the screen wide at 5% height.
		GUI.color = informColor;
		GUI.Box(new Rect(Screen.width * 0f,Screen.height * 0.05f,Screen.width * 0.2f, Screen.height * 0.05f), informString);
		
		GUI.color = difficultColor;
		GUI.Box(new Rect(Screen.width * 0.8f,Screen.height * 0.05f,Screen.width * 0.2f, Screen.height * 0.05f), difficultString);

		// Restores the defaults that the panels below assume.
		GUI.backgroundColor = Color.white;
		GUI.color = Color.white;
		
		// Cafe dialog. The yes button closes it and opens an external page: one address for
		// language 1, another for every other code. The no button only closes it.
		if(cafeBool){
			string s0;
			if(lang == 1){
				s0 = "공식카페로 이동하시겠습니까?";
			} else if(lang == 2){
				s0 = "Go to FaceBook.";
			}else{
				s0 = "Go to the Official Site.";
			}
			// Leading and trailing newlines push the message into the upper part of the box, above
			// the two buttons at 57.5% height.
			GUI.Box(new Rect(Screen.width*0.35f,Screen.height*0.35f,Screen.width*0.3f,Screen.height*0.3f),"\n\n\n"+s0+"\n\n\n\n");
			
			string s1;
			if(lang == 1){
				s1 = _sleek.itemInformKor[24];
			} else if(lang == 2){
				s1 = _sleek.itemInformJpn[24];
			}else{
				s1 = _sleek.itemInformEng[24];
			}
			if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.575f,Screen.width*0.135f,Screen.height*0.06f),s1)){
				cafeBool = false;
				ClickSound();
				if(lang == 1){
					Application.OpenURL("http://community.example/official-cafe");
				} else{
					Application.OpenURL("http://social.example/official-page");
				}
			}
			
			string e1;
			if(lang == 1){
				e1 = _sleek.itemInformKor[25];
			} else if(lang == 2){
				e1 = _sleek.itemInformJpn[25];
			}else{
				e1 = _sleek.itemInformEng[25];
			}
			if(GUI.Button(new Rect(Screen.width*0.505f,Screen.height*0.575f,Screen.width*0.135f,Screen.height*0.06f),e1)){
				cafeBool = false;
				ClickSound();
			}
		}
		
		// First step before overwriting a save. Yes hands over to the confirmBool dialog and no
		// simply closes. Both buttons clear newBool in the same click, so the two dialogs never
		// show together.
		if(newBool){
			string s0;
			if(lang == 1){
				s0 = _sleek.itemInformKor[29];
			} else if(lang == 2){
				s0 = _sleek.itemInformJpn[29];
			}else{
				s0 = _sleek.itemInformEng[29];
			}
			GUI.Box(new Rect(Screen.width*0.35f,Screen.height*0.35f,Screen.width*0.3f,Screen.height*0.3f),"\n\n\n"+s0+"\n\n\n\n");
		
			string s1;
			if(lang == 1){
				s1 = _sleek.itemInformKor[24];
			} else if(lang == 2){
				s1 = _sleek.itemInformJpn[24];
			}else{
				s1 = _sleek.itemInformEng[24];
			}
			if(GUI.Button(new Rect(Screen.width*0.36f,Screen.height*0.575f,Screen.width*0.135f,Screen.height*0.06f),s1)){
				confirmBool = true;
				newBool = false;
				ClickSound();
			}
			
			string e1;
			if(lang == 1){
				e1 = _sleek.itemInformKor[25];
			} else if(lang == 2){
				e1 = _sleek.itemInformJpn[25];
			}else{
				e1 = _sleek.itemInformEng[25];
			}
			if(GUI.Button(new Rect(Screen.width*0.505f,Screen.height*0.575f,Screen.width*0.135f,Screen.height*0.06f),e1)){
				newBool = false;
				ClickSound();
			}
		}
		
		// Second confirmation. Yes fades out and runs NewStart, which rewrites the save and loads
		// the first dungeon. confirmBool stays true until the scene changes, so the dialog stays
		// up during the fade.
		if(confirmBool){
			string s0;
			if(lang == 1){
				s0 = _sleek.itemInformKor[30];
			} else if(lang == 2){
				s0 = _sleek.itemInformJpn[30];
			}else{
				s0 = _sleek.itemInformEng[30];
			}
			string s1;
			if(lang == 1){
				s1 = _sleek.itemInformKor[31];
			} else if(lang == 2){
				s1 = _sleek.itemInformJpn[31];
			}else{
				s1 = _sleek.itemInformEng[31];
			}
			// Box spanning the middle half of the screen. Its trailing newlines keep the two lines
			// above the buttons at 65.5% height.
			GUI.Box(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.5f),s0+"\n\n"+s1+"\n\n\n\n");
			
			string s2;
			if(lang == 1){
				s2 = _sleek.itemInformKor[24];
			} else if(lang == 2){
				s2 = _sleek.itemInformJpn[24];
			}else{
				s2 = _sleek.itemInformEng[24];
			}
			if(GUI.Button(new Rect(Screen.width*0.26f,Screen.height*0.655f,Screen.width*0.235f,Screen.height*0.08f),s2)){
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeOutLoad();
				ClickSound();
				StartCoroutine(NewStart());
			}
			
			string s3;
			if(lang == 1){
				s3 = _sleek.itemInformKor[25];
			} else if(lang == 2){
				s3 = _sleek.itemInformJpn[25];
			}else{
				s3 = _sleek.itemInformEng[25];
			}
			if(GUI.Button(new Rect(Screen.width*0.505f,Screen.height*0.655f,Screen.width*0.235f,Screen.height*0.08f),s3)){
				confirmBool = false;
				ClickSound();
			}
		}
		
		// Options panel: an outer frame, an inner content box, a close button in the bottom-right
		// corner, and six tab buttons in a column stepping down by 10% of the height. The selected
		// tab's content is drawn below.
		if(optionBool){
			GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.15f,Screen.width*0.7f,Screen.height*0.7f),string.Empty);
			GUI.Box(new Rect(Screen.width*0.325f,Screen.height*0.2f,Screen.width*0.5f,Screen.height*0.6f),string.Empty);
			
			string q0;
			if(lang == 1){
				q0 = _sleek.itemInformKor[13];
			} else if(lang == 2){
				q0 = _sleek.itemInformJpn[13];
			}else{
				q0 = _sleek.itemInformEng[13];
			}
			// Closing leaves repeat-all, clears the caption and stops this object's soundtrack. If
			// the fader's music is silent, its volume is restored to 1, undoing the OST tab's
			// fade-down. Playback restarts only when music is saved as 1.
			if(GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.85f,Screen.width*0.15f,Screen.height*0.15f),q0)){
				ClickSound();
				optionBool = false;
				repeatOST = 0;
				ostString = string.Empty;
				if(GetComponent<AudioSource>().isPlaying){
					GetComponent<AudioSource>().Stop();
				}
				if(!_fadeScript.GetComponent<AudioSource>().isPlaying){
					_fadeScript.GetComponent<AudioSource>().volume = 1f;
					if(PlayerPrefs.GetInt("music") == 1)_fadeScript.GetComponent<AudioSource>().Play();
				}
			}

			string q8;
			if(lang == 1){
				q8 = _sleek.itemInformKor[15];
			} else if(lang == 2){
				q8 = _sleek.itemInformJpn[15];
			}else{
				q8 = _sleek.itemInformEng[15];
			}
			// Each tab button clears the other five flags, so the else-if chain below always finds
			// at most one tab.
			if(GUI.Button(new Rect(Screen.width*0.175f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.1f),q8)){
				ClickSound();
				soundBool = false;
				tutorialBool = false;
				ostBool = false;
				recordBool = true;
				informBool = false;
				difficultBool = false;
			}

			string q2;
			if(lang == 1){
				q2 = _sleek.itemInformKor[127];
			} else if(lang == 2){
				q2 = _sleek.itemInformJpn[127];
			}else{
				q2 = "SOUND";
			}
			if(GUI.Button(new Rect(Screen.width*0.175f,Screen.height*0.3f,Screen.width*0.15f,Screen.height*0.1f),q2)){
				ClickSound();
				soundBool = true;
				tutorialBool = false;
				ostBool = false;
				recordBool = false;
				informBool = false;
				difficultBool = false;
			}

			// The OST tab title is the same literal in every language.
			string q1 = "OST";

			if(GUI.Button(new Rect(Screen.width*0.175f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.1f),q1)){
				ClickSound();
				soundBool = false;
				tutorialBool = false;
				ostBool = true;
				recordBool = false;
				informBool = false;
				difficultBool = false;
			}

			string q9;
			if(lang == 1){
				q9 = _sleek.itemInformKor[130];
			} else if(lang == 2){
				q9 = _sleek.itemInformJpn[130];
			}else{
				q9 = "TUTORIAL";
			}

			if(GUI.Button(new Rect(Screen.width*0.175f,Screen.height*0.5f,Screen.width*0.15f,Screen.height*0.1f),q9)){
				ClickSound();
				soundBool = false;
				tutorialBool = true;
				ostBool = false;
				recordBool = false;
				informBool = false;
				difficultBool = false;
			}

			string q4;
			if(lang == 1){
				q4 = _sleek.itemInformKor[16];
			} else if(lang == 2){
				q4 = _sleek.itemInformJpn[16];
			}else{
				q4 = _sleek.itemInformEng[16];
			}
			if(GUI.Button(new Rect(Screen.width*0.175f,Screen.height*0.6f,Screen.width*0.15f,Screen.height*0.1f),q4)){
				ClickSound();
				soundBool = false;
				tutorialBool = false;
				ostBool = false;
				recordBool = false;
				informBool = true;
				difficultBool = false;
			}
			
			string dfcString;
			if(lang == 1){
				dfcString = _sleek.itemInformKor[132];
			} else if(lang == 2){
				dfcString = _sleek.itemInformJpn[132];
			}else{
				dfcString = "DIFFICULTY";
			}
			if(GUI.Button(new Rect(Screen.width*0.175f,Screen.height*0.7f,Screen.width*0.15f,Screen.height*0.1f),dfcString)){
				ClickSound();
				soundBool = false;
				tutorialBool = false;
				ostBool = false;
				recordBool = false;
				informBool = false;
				difficultBool = true;
			}

			// While the OST tab is open, the fader's background music loses 0.9 volume per second
			// of frame time. Once the volume is no longer above zero, it is stopped; starting from
			// 1 this takes about 1.1 seconds.
			if(ostBool){
				if(_fadeScript.GetComponent<AudioSource>().isPlaying){
					if(_fadeScript.GetComponent<AudioSource>().volume > 0){
						_fadeScript.GetComponent<AudioSource>().volume -= 0.9f*Time.deltaTime;
					} else{
						_fadeScript.GetComponent<AudioSource>().Stop();
					}
				}
			

				if(lang == 1){
					
					// The labels are refreshed on every draw, so a language change shows at once.
					// Update's repeat-all captions read these same fields.
					l1 = _sleek.itemInformKor[108];
					l2 = _sleek.itemInformKor[109];
					l3 = _sleek.itemInformKor[110];
					l4 = _sleek.itemInformKor[111];
					l5 = _sleek.itemInformKor[112];
					l6 = _sleek.itemInformKor[113];
					l7 = _sleek.itemInformKor[114];
					l8 = _sleek.itemInformKor[115];
					l9 = _sleek.itemInformKor[116];
					l10 = _sleek.itemInformKor[117];
					l11 = _sleek.itemInformKor[118];
					l12 = _sleek.itemInformKor[119];
					l13 = _sleek.itemInformKor[120];
					l14 = _sleek.itemInformKor[121];
					l15 = _sleek.itemInformKor[122];
					
					// Two columns of seven rows. Each row starts 6.1% of the screen height below
					// the previous one, beginning at 21%. Example for a 720-pixel-high screen:
					// rows start at 151.2 and step by 43.92, so the seventh row begins at 414.72.
					float margin = 0f;
					float marginGo = Screen.height*0.061f;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l1)){
						ostString = l1;
						ClickSound();
						// The button at position n plays soundTrack[n], and the caption shown is
						// l(n+1), the same pairing that repeat-all uses.
						AudioCheck(0);
					}

					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l2)){
						ostString = l2;
						ClickSound();
						AudioCheck(1);
					}

					margin += marginGo;

					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l3)){
						ostString = l3;
						ClickSound();
						AudioCheck(2);
					}
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l4)){
						ostString = l4;
						ClickSound();
						AudioCheck(3);
					}

					margin += marginGo;

					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l5)){
						ostString = l5;
						ClickSound();
						AudioCheck(4);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l6)){
						ostString = l6;
						ClickSound();
						AudioCheck(5);
					}
					margin += marginGo;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l7)){
						ostString = l7;
						ClickSound();
						AudioCheck(6);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l8)){
						ostString = l8;
						ClickSound();
						AudioCheck(7);
					}
					
					margin += marginGo;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l9)){
						ostString = l9;
						ClickSound();
						AudioCheck(8);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l10)){
						ostString = l10;
						ClickSound();
						AudioCheck(9);
					}

					margin += marginGo;
					

					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l11)){
						ostString = l11;
						ClickSound();
						AudioCheck(10);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l12)){
						ostString = l12;
						ClickSound();
						AudioCheck(11);
					}
					
					margin += marginGo;
					

					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l13)){
						ostString = l13;
						ClickSound();
						AudioCheck(12);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l14)){
						ostString = l14;
						ClickSound();
						AudioCheck(13);
					}
					
					margin += marginGo;
					

					// Repeat-all button. It does not set ostString, because Update sets the
					// caption as each track starts.
					if(GUI.Button(new Rect(Screen.width*0.7f,Screen.height*0.735f,Screen.width*0.12f,Screen.height*0.06f),l15)){
						ClickSound();
						AudioCheck(14);
					}

					// Yellow caption for the current track with no box background. GUI.color stays
					// yellow after this box.
					GUI.color = Color.yellow;
					GUI.backgroundColor = new Color(0,0,0,0);
					GUI.Box(new Rect(Screen.width*0.45f,Screen.height*0.68f,Screen.width*0.24f,Screen.height*0.06f),"---"+ostString+"---");
					GUI.backgroundColor = new Color(1,1,1,1);
				} else if(lang == 2){
					l1 = _sleek.itemInformJpn[108];
					l2 = _sleek.itemInformJpn[109];
					l3 = _sleek.itemInformJpn[110];
					l4 = _sleek.itemInformJpn[111];
					l5 = _sleek.itemInformJpn[112];
					l6 = _sleek.itemInformJpn[113];
					l7 = _sleek.itemInformJpn[114];
					l8 = _sleek.itemInformJpn[115];
					l9 = _sleek.itemInformJpn[116];
					l10 = _sleek.itemInformJpn[117];
					l11 = _sleek.itemInformJpn[118];
					l12 = _sleek.itemInformJpn[119];
					l13 = _sleek.itemInformJpn[120];
					l14 = _sleek.itemInformJpn[121];
					l15 = _sleek.itemInformJpn[122];
					
					float margin = 0f;
					float marginGo = Screen.height*0.061f;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l1)){
						ostString = l1;
						ClickSound();
						AudioCheck(0);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l2)){
						ostString = l2;
						ClickSound();
						AudioCheck(1);
					}
					
					margin += marginGo;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l3)){
						ostString = l3;
						ClickSound();
						AudioCheck(2);
					}
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l4)){
						ostString = l4;
						ClickSound();
						AudioCheck(3);
					}
					
					margin += marginGo;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l5)){
						ostString = l5;
						ClickSound();
						AudioCheck(4);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l6)){
						ostString = l6;
						ClickSound();
						AudioCheck(5);
					}
					margin += marginGo;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l7)){
						ostString = l7;
						ClickSound();
						AudioCheck(6);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l8)){
						ostString = l8;
						ClickSound();
						AudioCheck(7);
					}
					
					margin += marginGo;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l9)){
						ostString = l9;
						ClickSound();
						AudioCheck(8);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l10)){
						ostString = l10;
						ClickSound();
						AudioCheck(9);
					}
					
					margin += marginGo;
					
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l11)){
						ostString = l11;
						ClickSound();
						AudioCheck(10);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l12)){
						ostString = l12;
						ClickSound();
						AudioCheck(11);
					}
					
					margin += marginGo;
					
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l13)){
						ostString = l13;
						ClickSound();
						AudioCheck(12);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l14)){
						ostString = l14;
						ClickSound();
						AudioCheck(13);
					}
					
					margin += marginGo;
					
					
					if(GUI.Button(new Rect(Screen.width*0.7f,Screen.height*0.735f,Screen.width*0.12f,Screen.height*0.06f),l15)){
						ClickSound();
						AudioCheck(14);
					}
					
					GUI.color = Color.yellow;
					GUI.backgroundColor = new Color(0,0,0,0);
					GUI.Box(new Rect(Screen.width*0.45f,Screen.height*0.68f,Screen.width*0.24f,Screen.height*0.06f),"---"+ostString+"---");
					GUI.backgroundColor = new Color(1,1,1,1);
				} else{
					
					// The third language uses literal English track titles instead of table
					// entries.
					l1 = "Sudden Shower";
					l2 = "Illumination";
					l3 = "Fire Roasting";
					l4 = "Destrudo";
					l5 = "Sexual Instinct";
					l6 = "abscond";
					l7 = "Wood of Witch";
					l8 = "Dealing";
					l9 = "Express Way";
					l10 = "Prayer";
					l11 = "am3";
					l12 = "Manhole";
					l13 = "The Wreck";
					l14 = "Comedy";
					l15 = "Repeat all";
					float margin = 0f;
					float marginGo = Screen.height*0.061f;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l1)){
						ostString = l1;
						ClickSound();
						AudioCheck(0);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l2)){
						ostString = l2;
						ClickSound();
						AudioCheck(1);
					}
					
					margin += marginGo;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l3)){
						ostString = l3;
						ClickSound();
						AudioCheck(2);
					}
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l4)){
						ostString = l4;
						ClickSound();
						AudioCheck(3);
					}
					
					margin += marginGo;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l5)){
						ostString = l5;
						ClickSound();
						AudioCheck(4);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l6)){
						ostString = l6;
						ClickSound();
						AudioCheck(5);
					}
					margin += marginGo;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l7)){
						ostString = l7;
						ClickSound();
						AudioCheck(6);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l8)){
						ostString = l8;
						ClickSound();
						AudioCheck(7);
					}
					
					margin += marginGo;
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l9)){
						ostString = l9;
						ClickSound();
						AudioCheck(8);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l10)){
						ostString = l10;
						ClickSound();
						AudioCheck(9);
					}
					
					margin += marginGo;
					
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l11)){
						ostString = l11;
						ClickSound();
						AudioCheck(10);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l12)){
						ostString = l12;
						ClickSound();
						AudioCheck(11);
					}
					
					margin += marginGo;
					
					
					if(GUI.Button(new Rect(Screen.width*0.335f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l13)){
						ostString = l13;
						ClickSound();
						AudioCheck(12);
					}
					
					if(GUI.Button(new Rect(Screen.width*0.575f,Screen.height*0.21f+margin,Screen.width*0.24f,Screen.height*0.06f),l14)){
						ostString = l14;
						ClickSound();
						AudioCheck(13);
					}
					
					margin += marginGo;
					
					
					if(GUI.Button(new Rect(Screen.width*0.7f,Screen.height*0.735f,Screen.width*0.12f,Screen.height*0.06f),l15)){
						ClickSound();
						AudioCheck(14);
					}
					
					GUI.color = Color.yellow;
					GUI.backgroundColor = new Color(0,0,0,0);
					GUI.Box(new Rect(Screen.width*0.45f,Screen.height*0.68f,Screen.width*0.24f,Screen.height*0.06f),"---"+ostString+"---");
					GUI.backgroundColor = new Color(1,1,1,1);
				}
					


			} else if(recordBool){
				// Record tab. Labels go in a right-aligned box and values in a left-aligned box
				// beside it. Both are split by blank lines, so each label lines up with its value.
				ostString = string.Empty;
				string h0;
				if(lang == 1){
					h0 = _sleek.itemInformKor[32];
				} else if(lang == 2){
					h0 = _sleek.itemInformJpn[32];
				}else{
					h0 = _sleek.itemInformEng[32];
				}
				string h1;
				if(lang == 1){
					h1 = _sleek.itemInformKor[33];
				} else if(lang == 2){
					h1 = _sleek.itemInformJpn[33];
				}else{
					h1 = _sleek.itemInformEng[33];
				}
				string h2;
				if(lang == 1){
					h2 = _sleek.itemInformKor[34];
				} else if(lang == 2){
					h2 = _sleek.itemInformJpn[34];
				}else{
					h2 = _sleek.itemInformEng[34];
				}
				string h3;
				if(lang == 1){
					h3 = _sleek.itemInformKor[35];
				} else if(lang == 2){
					h3 = _sleek.itemInformJpn[35];
				}else{
					h3 = _sleek.itemInformEng[35];
				}
				string h4;
				if(lang == 1){
					h4 = _sleek.itemInformKor[36];
				} else if(lang == 2){
					h4 = _sleek.itemInformJpn[36];
				}else{
					h4 = _sleek.itemInformEng[36];
				}
				string h5;
				if(lang == 1){
					h5 = _sleek.itemInformKor[37];
				} else if(lang == 2){
					h5 = _sleek.itemInformJpn[37];
				}else{
					h5 = _sleek.itemInformEng[37];
				}
				string h6;
				if(lang == 1){
					h6 = _sleek.itemInformKor[38];
				} else if(lang == 2){
					h6 = _sleek.itemInformJpn[38];
				}else{
					h6 = _sleek.itemInformEng[38];
				}
				GUI.backgroundColor = new Color(0,0,0,0);
				GUI.color = Color.white;
				GUI.skin.box.alignment = TextAnchor.MiddleRight;
				GUI.Box(new Rect(Screen.width*0.33f,Screen.height*0.205f,Screen.width*0.245f,Screen.height*0.59f),h0+"  \n\n"+h1+"  \n\n"+h2+"  \n\n"+h3+"  \n\n"+h4+"  \n\n"+h5+"  \n\n"+h6+"  ");
				GUI.color = Color.yellow;
				GUI.skin.box.alignment = TextAnchor.MiddleLeft;
				// Values are read straight from PlayerPrefs, and a key that was never set reads as
				// 0. NewStart sets all of these except xp's counterpart values to 0 for a new
				// game.
				GUI.Box(new Rect(Screen.width*0.575f,Screen.height*0.205f,Screen.width*0.245f,Screen.height*0.59f)," "+PlayerPrefs.GetInt("xp")+"\n\n "+PlayerPrefs.GetInt("killenemy")+"\n\n "+PlayerPrefs.GetInt("damagemax")+"\n\n "+PlayerPrefs.GetInt("criticalrow")+"\n\n "+PlayerPrefs.GetInt("avoidrow")+"\n\n "+PlayerPrefs.GetInt("save")+"\n\n "+PlayerPrefs.GetInt("dead"));
				GUI.backgroundColor = new Color(1,1,1,1);
				GUI.color = Color.white;
			} else if(soundBool){
				ostString = string.Empty;
				string h0;
				if(lang == 1){
					h0 = _sleek.itemInformKor[128];
				} else if(lang == 2){
					h0 = _sleek.itemInformJpn[128];
				}else{
					h0 = "Background Music : ";
				}
				string h1;
				if(lang == 1){
					h1 = _sleek.itemInformKor[129];
				} else if(lang == 2){
					h1 = _sleek.itemInformJpn[129];
				}else{
					h1 = "Sound Effect : ";
				}
				string m0;
				// Any nonzero stored value shows as ON, though the toggles below only ever write 0
				// or 1.
				if(PlayerPrefs.GetInt("music") == 0){
					m0 = "OFF";
				} else{
					m0 = "ON";
				}
				
				string m1;
				if(PlayerPrefs.GetInt("effect") == 0){
					m1 = "OFF";
				} else{
					m1 = "ON";
				}

				// Toggling music also starts or stops the fader's background music at once; this
				// object's soundtrack source is not touched here.
				if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.4f,Screen.width*0.375f,Screen.height*0.1f),h0+m0)){
					ClickSound();
					if(PlayerPrefs.GetInt("music") == 0){
						PlayerPrefs.SetInt("music",1);
						_fadeScript.GetComponent<AudioSource>().Play();
					} else{
						PlayerPrefs.SetInt("music",0);
						_fadeScript.GetComponent<AudioSource>().Stop();
					}
					
				}
				
				if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.525f,Screen.width*0.375f,Screen.height*0.1f),h1+m1)){
					// Turning effects on plays the click directly, because ClickSound would still
					// read the old value 0 and stay silent. Turning effects off makes no sound.
					if(PlayerPrefs.GetInt("effect") == 0){
						GetComponent<AudioSource>().PlayOneShot(click);
						PlayerPrefs.SetInt("effect",1);
					} else{
						PlayerPrefs.SetInt("effect",0);
					}
				}
			} else if(informBool){
				ostString = string.Empty;
				
				string h5;
				string h6;
				string h7;
				string h8;
				// Only language 1 has table texts for this tab; codes 0 and 2 both get the English
				// literals.
				if(lang == 1){
					h5 = _sleek.itemInformKor[139];
					h6 = _sleek.itemInformKor[140];
					h7 = _sleek.itemInformKor[141];
					h8 = _sleek.itemInformKor[142];
				} else{
					h5 = "CONNECT";
					h6 = "You can save the current state to the server.";
					h7 = "Newly created files are stored for 30days.";
					h8 = "Connecting SERVER is available for LV5 above.";
				}

				// The button is drawn for everyone but does nothing below player level 5, not even
				// a click.
				if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.62f,Screen.width*0.44f,Screen.height*0.12f),h5)){
					if(_sleek.lv >= 5){
						ClickSound();
						_fadeScript.fadeSpeed = 0.5f;
						_fadeScript.fadeOutLoad();
						StartCoroutine(LoadServer());
					}
				}

				string boxText = string.Empty;
				// The message order is h6, then h8, then h7, which differs from the order of the
				// declarations.
				boxText = h6+"\n\n"+h8+"\n\n"+h7;

				GUI.backgroundColor = Color.clear;
				GUI.Box(new Rect(Screen.width*0.35f,Screen.height*0.3f,Screen.width*0.44f,Screen.height*0.22f),boxText);
				GUI.backgroundColor = Color.white;
			} else if(tutorialBool){
				ostString = string.Empty;
				// Tutorial tab: a single texture fills the content area.
				GUI.DrawTexture(new Rect(Screen.width*0.33f,Screen.height*0.205f,Screen.width*0.49f,Screen.height*0.59f),tutorialTexture);
			} else if(difficultBool){
				ostString = string.Empty;
				
				string h5;
				string h6;
				string h7;
				string h8;
				string h9;
				string h10;
				if(lang == 1){
					h6 = _sleek.itemInformKor[133];
					h7 = _sleek.itemInformKor[136];
					h8 = _sleek.itemInformKor[134];
					h9 = _sleek.itemInformKor[137];
					h10 = _sleek.itemInformKor[135];
					h5 = _sleek.itemInformKor[138];
				} else if(lang == 2){
					h6 = _sleek.itemInformJpn[133];
					h7 = _sleek.itemInformJpn[136];
					h8 = _sleek.itemInformJpn[134];
					h9 = _sleek.itemInformJpn[137];
					h10 = _sleek.itemInformJpn[135];
					h5 = _sleek.itemInformJpn[138];
				} else{
					h6 = "heaven";
					h7 = "att:199%,hp:+10,AllDamage:33%,wipiDrop:-39%";
					h8 = "earth";
					h9 = "Basic Level";
					h10 = "hell";
					h5 = "att:59%,hp:-3,AllDamage:169%,wipiDrop:255%";
				}
				// Each button writes the difficulty at once. NewStart reads it later to set the
				// starting HP, and the header badge shows the new value on the next draw.
				if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.38f,Screen.width*0.44f,Screen.height*0.12f),h6)){
					ClickSound();
					PlayerPrefs.SetInt("difficult",0);
				}

				if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.5f,Screen.width*0.44f,Screen.height*0.12f),h8)){
					ClickSound();
					PlayerPrefs.SetInt("difficult",1);
				}

				if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height*0.62f,Screen.width*0.44f,Screen.height*0.12f),h10)){
					ClickSound();
					PlayerPrefs.SetInt("difficult",2);
				}

				string boxText = string.Empty;
				int difficul = PlayerPrefs.GetInt("difficult");
				GUI.backgroundColor = Color.clear;
				// Description box. The number of dashes and the text color rise with difficulty:
				// white, then yellow, then magenta. GUI.color is reset to white right after.
				if(difficul == 0){
					boxText = "-"+h6+"-"+"\n\n"+h7;
				} else if(difficul == 1){
					boxText = "--"+h8+"--"+"\n\n"+h9;
					GUI.color = Color.yellow;
				} else{
					boxText = "---"+h10+"---"+"\n\n"+h5;
					GUI.color = Color.magenta;
				}
				GUI.Box(new Rect(Screen.width*0.35f,Screen.height*0.23f,Screen.width*0.44f,Screen.height*0.12f),boxText);
				GUI.color = Color.white;
				GUI.backgroundColor = Color.white;
			} else{
				// No tab chosen yet: softTexture fills the content area.
				GUI.DrawTexture(new Rect(Screen.width*0.33f,Screen.height*0.205f,Screen.width*0.49f,Screen.height*0.59f),softTexture);
			}
		}
		
		
		/////////언어
		
		if(langBool){
			// Language panel, with the same frame and close-button layout as the options panel.
			GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.15f,Screen.width*0.7f,Screen.height*0.7f),string.Empty);
			GUI.Box(new Rect(Screen.width*0.325f,Screen.height*0.2f,Screen.width*0.5f,Screen.height*0.6f),string.Empty);
			
			string k0;
			if(lang == 1){
				k0 = _sleek.itemInformKor[13];
			} else if(lang == 2){
				k0 = _sleek.itemInformJpn[13];
			}else{
				k0 = _sleek.itemInformEng[13];
			}
			if(GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.85f,Screen.width*0.15f,Screen.height*0.15f),k0)){
				ClickSound();
				langBool = false;
			}


			string k2;
			if(lang == 1){
				k2 = _sleek.itemInformKor[14];
			} else if(lang == 2){
				k2 = _sleek.itemInformJpn[14];
			}else{
				k2 = _sleek.itemInformEng[14];
			}
			// Heading box in the tab column, where the options panel has its tab buttons.
			GUI.Box(new Rect(Screen.width*0.175f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.125f),k2);
			
			string k1;
			if(lang == 1){
				k1 = _sleek.itemInformKor[26];
			} else if(lang == 2){
				k1 = _sleek.itemInformJpn[26];
			}else{
				k1 = _sleek.itemInformEng[26];
			}
			// Each language button switches the font, the in-memory code and the saved preference
			// together. Labels drawn later in the same OnGUI pass already use the new language.
			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.4f,Screen.width*0.375f,Screen.height*0.05f),k1)){
				ClickSound();
				GUI.skin.font = Resources.Load("font/shiftychica", typeof(Font)) as Font;
				lang = 0;
				PlayerPrefs.SetInt("language",0);
			}
			
			string k3;
			if(lang == 1){
				k3 = _sleek.itemInformKor[27];
			} else if(lang == 2){
				k3 = _sleek.itemInformJpn[27];
			}else{
				k3 = _sleek.itemInformEng[27];
			}
			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.47f,Screen.width*0.375f,Screen.height*0.05f),k3)){
				ClickSound();
				GUI.skin.font = Resources.Load("font/heum", typeof(Font)) as Font;
				lang = 1;
				PlayerPrefs.SetInt("language",1);
			}
			string k4;
			if(lang == 1){
				k4 = _sleek.itemInformKor[28];
			} else if(lang == 2){
				k4 = _sleek.itemInformJpn[28];
			}else{
				k4 = _sleek.itemInformEng[28];
			}
			if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.54f,Screen.width*0.375f,Screen.height*0.05f),k4)){
				ClickSound();
				GUI.skin.font = Resources.Load("font/heum", typeof(Font)) as Font;
				lang = 2;
				PlayerPrefs.SetInt("language",2);
			}
		}
	}

	/// <summary>
	/// Plays the click only when effects are stored as exactly 1.
	/// </summary>
	void ClickSound(){
		if(PlayerPrefs.GetInt("effect") == 1){
			GetComponent<AudioSource>().PlayOneShot(click);	
		}
	}
	
	/// <summary>
	/// An index from 0 to 13 selects soundTrack[i]; 14 starts repeat-all.
	/// </summary>
	private void AudioCheck(int i){
		if(i == 14){
			// Pressing repeat-all while it is running does nothing. When it is off, stopping the
			// source lets Update find a silent source on its next check and start soundTrack[0].
			if(repeatOST == 0){
				GetComponent<AudioSource>().Stop();
				repeatOST = 1;
			}
		} else{
			// Picking a single track turns repeat-all off. Picking the clip that is already
			// assigned leaves the source as it is. With music off, the new clip is assigned but
			// not played.
			repeatOST = 0;

			if(GetComponent<AudioSource>().clip != soundTrack[i]){
				GetComponent<AudioSource>().Stop();
				GetComponent<AudioSource>().clip = soundTrack[i];
				if(PlayerPrefs.GetInt("music") == 1){
					GetComponent<AudioSource>().Play();
				}
			}
		}

	}

	/// <summary>
	/// Waits 1.5 seconds while the caller's fade-out runs, then destroys the Player object and
	/// loads the "2server" scene.
	/// </summary>
	private IEnumerator LoadServer(){
		yield return new WaitForSeconds(1.5f);
		
		Object.Destroy(GameObject.Find("Player"));
		Application.LoadLevel("2server");
	}

	/// <summary>
	/// After the same 1.5-second wait, loads the scene named by the saved "dungeon" key. Unlike the
	/// other two coroutines, it leaves the Player object in place.
	/// </summary>
	private IEnumerator LoadLevel(){
		yield return new WaitForSeconds(1.5f);

		Application.LoadLevel(PlayerPrefs.GetString("dungeon"));
	}

	/// <summary>
	/// Resets every saved progress key synchronously, before its first yield, so the save is
	/// already rewritten when the wait begins. It then destroys the Player object and loads the
	/// starting dungeon. That scene name is also stored under "dungeon", so a later Load returns
	/// there.
	/// </summary>
	private IEnumerator NewStart(){
		// Setting story and count to zero means the next new-game tap on the menu skips the
		// overwrite dialog.
		PlayerPrefs.SetInt("story",0);
		PlayerPrefs.SetInt("count",0);
		PlayerPrefs.SetInt("intForDoorOpen1",0);
		PlayerPrefs.SetInt("intForDoorOpen2",0);
		PlayerPrefs.SetInt("intForDoorOpen3",0);
		PlayerPrefs.SetInt("intForDoorOpen4",0);
		PlayerPrefs.SetInt("intForDoorOpen5",0);
		PlayerPrefs.SetInt("intForDoorOpen6",0);
		PlayerPrefs.SetInt("intForDoorOpen7",0);
		PlayerPrefs.SetInt("intForDoorOpen8",0);
		PlayerPrefs.SetInt("intForDoorOpen9",0);
		// The stored dungeon name must match the scene name loaded at the end of this coroutine.
		PlayerPrefs.SetString("dungeon","Dungeon of Witch_4th");
		PlayerPrefs.SetString("preDungeon",string.Empty);
		PlayerPrefs.SetString("spot","spot1");
		PlayerPrefs.SetInt("lv",1);
		PlayerPrefs.SetInt("xp",0);
		int diffi = PlayerPrefs.GetInt("difficult");
		int diffhp;
		// Starting HP by difficulty: 0 gives 14, 1 gives 4, and any other value gives 1.
		if(diffi == 0){
			diffhp = 14;
		} else if(diffi == 1){
			diffhp = 4;
		} else{
			diffhp = 1;
		}
		PlayerPrefs.SetInt("hpField",diffhp);
		PlayerPrefs.SetInt("wipi",10);
		PlayerPrefs.SetInt("skillPoint",0);
		PlayerPrefs.SetInt("str",0);
		PlayerPrefs.SetInt("acc",0);
		PlayerPrefs.SetInt("act",0);
		PlayerPrefs.SetInt("vit",0);
		
		// The counters shown in the record tab start at zero.
		PlayerPrefs.SetInt("killenemy",0);
		PlayerPrefs.SetInt("damagemax",0);
		PlayerPrefs.SetInt("criticalrow",0);
		PlayerPrefs.SetInt("avoidrow",0);
		PlayerPrefs.SetInt("save",0);
		PlayerPrefs.SetInt("dead",0);
		
		// Equipment, appearance and skill slots start with placeholder names.
		PlayerPrefs.SetString("hat","emptyHat");
		PlayerPrefs.SetString("cloth","emptyCloth");
		PlayerPrefs.SetString("glove","emptyGlove");
		PlayerPrefs.SetString("shoes","emptyShoes");
		PlayerPrefs.SetString("pendant","emptyPendant");
		PlayerPrefs.SetString("weapon","emptyWeapon");
		
		PlayerPrefs.SetString("hair","emptyHair");
		PlayerPrefs.SetString("makeup","emptyMakeup");
		PlayerPrefs.SetString("tatoo","emptyTatoo");
		
		PlayerPrefs.SetString("skill1string","emptySkill");
		PlayerPrefs.SetString("skill2string","emptySkill");
		PlayerPrefs.SetString("skill3string","emptySkill");
		
		// Each skill key gets a fixed starting value, written as it stands; every key ending in
		// "f" starts at 0.
		PlayerPrefs.SetInt("skilswd1",0);
		PlayerPrefs.SetInt("skilswd2",0);
		PlayerPrefs.SetInt("skilswd3",500001);
		PlayerPrefs.SetInt("skilswd4",3000001);
		
		PlayerPrefs.SetInt("skilstf1",0);
		PlayerPrefs.SetInt("skilstf2",0);
		PlayerPrefs.SetInt("skilstf3",500001);
		PlayerPrefs.SetInt("skilstf4",3000001);
		
		PlayerPrefs.SetInt("skilham1",0);
		PlayerPrefs.SetInt("skilham2",0);
		PlayerPrefs.SetInt("skilham3",500001);
		PlayerPrefs.SetInt("skilham4",3000001);
		
		PlayerPrefs.SetInt("skilgun1",0);
		PlayerPrefs.SetInt("skilgun2",0);
		PlayerPrefs.SetInt("skilgun3",500001);
		PlayerPrefs.SetInt("skilgun4",3000001);
		
		PlayerPrefs.SetInt("skilswd5",500001);
		PlayerPrefs.SetInt("skilgun5",3000001);
		
		PlayerPrefs.SetInt("skilswd1f",0);
		PlayerPrefs.SetInt("skilswd2f",0);
		PlayerPrefs.SetInt("skilswd3f",0);
		PlayerPrefs.SetInt("skilswd4f",0);
		
		PlayerPrefs.SetInt("skilstf1f",0);
		PlayerPrefs.SetInt("skilstf2f",0);
		PlayerPrefs.SetInt("skilstf3f",0);
		PlayerPrefs.SetInt("skilstf4f",0);
		
		PlayerPrefs.SetInt("skilham1f",0);
		PlayerPrefs.SetInt("skilham2f",0);
		PlayerPrefs.SetInt("skilham3f",0);
		PlayerPrefs.SetInt("skilham4f",0);
		
		PlayerPrefs.SetInt("skilgun1f",0);
		PlayerPrefs.SetInt("skilgun2f",0);
		PlayerPrefs.SetInt("skilgun3f",0);
		PlayerPrefs.SetInt("skilgun4f",0);
		
		PlayerPrefs.SetInt("skilswd5f",0);
		PlayerPrefs.SetInt("skilgun5f",0);
		
		// One hundred item pages, page0 through page99. page0 holds one starting item and the rest
		// are marked "empty".
		PlayerPrefs.SetString("page0","wizadCloth");
		PlayerPrefs.SetString("page1","empty");
		PlayerPrefs.SetString("page2","empty");
		PlayerPrefs.SetString("page3","empty");
		PlayerPrefs.SetString("page4","empty");
		PlayerPrefs.SetString("page5","empty");
		PlayerPrefs.SetString("page6","empty");
		PlayerPrefs.SetString("page7","empty");
		PlayerPrefs.SetString("page8","empty");
		PlayerPrefs.SetString("page9","empty");
		PlayerPrefs.SetString("page10","empty");
		PlayerPrefs.SetString("page11","empty");
		PlayerPrefs.SetString("page12","empty");
		PlayerPrefs.SetString("page13","empty");
		PlayerPrefs.SetString("page14","empty");
		PlayerPrefs.SetString("page15","empty");
		PlayerPrefs.SetString("page16","empty");
		PlayerPrefs.SetString("page17","empty");
		PlayerPrefs.SetString("page18","empty");
		PlayerPrefs.SetString("page19","empty");
		PlayerPrefs.SetString("page20","empty");
		PlayerPrefs.SetString("page21","empty");
		PlayerPrefs.SetString("page22","empty");
		PlayerPrefs.SetString("page23","empty");
		PlayerPrefs.SetString("page24","empty");
		PlayerPrefs.SetString("page25","empty");
		PlayerPrefs.SetString("page26","empty");
		PlayerPrefs.SetString("page27","empty");
		PlayerPrefs.SetString("page28","empty");
		PlayerPrefs.SetString("page29","empty");
		PlayerPrefs.SetString("page30","empty");
		PlayerPrefs.SetString("page31","empty");
		PlayerPrefs.SetString("page32","empty");
		PlayerPrefs.SetString("page33","empty");
		PlayerPrefs.SetString("page34","empty");
		PlayerPrefs.SetString("page35","empty");
		PlayerPrefs.SetString("page36","empty");
		PlayerPrefs.SetString("page37","empty");
		PlayerPrefs.SetString("page38","empty");
		PlayerPrefs.SetString("page39","empty");
		PlayerPrefs.SetString("page40","empty");
		PlayerPrefs.SetString("page41","empty");
		PlayerPrefs.SetString("page42","empty");
		PlayerPrefs.SetString("page43","empty");
		PlayerPrefs.SetString("page44","empty");
		PlayerPrefs.SetString("page45","empty");
		PlayerPrefs.SetString("page46","empty");
		PlayerPrefs.SetString("page47","empty");
		PlayerPrefs.SetString("page48","empty");
		PlayerPrefs.SetString("page49","empty");
		PlayerPrefs.SetString("page50","empty");
		PlayerPrefs.SetString("page51","empty");
		PlayerPrefs.SetString("page52","empty");
		PlayerPrefs.SetString("page53","empty");
		PlayerPrefs.SetString("page54","empty");
		PlayerPrefs.SetString("page55","empty");
		PlayerPrefs.SetString("page56","empty");
		PlayerPrefs.SetString("page57","empty");
		PlayerPrefs.SetString("page58","empty");
		PlayerPrefs.SetString("page59","empty");
		PlayerPrefs.SetString("page60","empty");
		PlayerPrefs.SetString("page61","empty");
		PlayerPrefs.SetString("page62","empty");
		PlayerPrefs.SetString("page63","empty");
		PlayerPrefs.SetString("page64","empty");
		PlayerPrefs.SetString("page65","empty");
		PlayerPrefs.SetString("page66","empty");
		PlayerPrefs.SetString("page67","empty");
		PlayerPrefs.SetString("page68","empty");
		PlayerPrefs.SetString("page69","empty");
		PlayerPrefs.SetString("page70","empty");
		PlayerPrefs.SetString("page71","empty");
		PlayerPrefs.SetString("page72","empty");
		PlayerPrefs.SetString("page73","empty");
		PlayerPrefs.SetString("page74","empty");
		PlayerPrefs.SetString("page75","empty");
		PlayerPrefs.SetString("page76","empty");
		PlayerPrefs.SetString("page77","empty");
		PlayerPrefs.SetString("page78","empty");
		PlayerPrefs.SetString("page79","empty");
		PlayerPrefs.SetString("page80","empty");
		PlayerPrefs.SetString("page81","empty");
		PlayerPrefs.SetString("page82","empty");
		PlayerPrefs.SetString("page83","empty");
		PlayerPrefs.SetString("page84","empty");
		PlayerPrefs.SetString("page85","empty");
		PlayerPrefs.SetString("page86","empty");
		PlayerPrefs.SetString("page87","empty");
		PlayerPrefs.SetString("page88","empty");
		PlayerPrefs.SetString("page89","empty");
		PlayerPrefs.SetString("page90","empty");
		PlayerPrefs.SetString("page91","empty");
		PlayerPrefs.SetString("page92","empty");
		PlayerPrefs.SetString("page93","empty");
		PlayerPrefs.SetString("page94","empty");
		PlayerPrefs.SetString("page95","empty");
		PlayerPrefs.SetString("page96","empty");
		PlayerPrefs.SetString("page97","empty");
		PlayerPrefs.SetString("page98","empty");
		PlayerPrefs.SetString("page99","empty");

		// The wait lets the fade-out run before the Player is destroyed and the scene changes.
		yield return new WaitForSeconds(1.5f);
		
		Object.Destroy(GameObject.Find("Player"));
		Application.LoadLevel("Dungeon of Witch_4th");
	}
}
