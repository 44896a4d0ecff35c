/*
 * Draws IMGUI screens and cross-fades the music: full-screen fading overlays, short centred notice
 * boxes, and a death screen with an exit button. Other scripts pick what is shown by calling a
 * fadeIn* or fadeOut* method, which sets the display flags and the fade direction. On each GUI
 * pass OnGUI moves the shared alpha and draws every flag that is set at that alpha. Music volume
 * follows volumeOn, which FixedUpdate ramps toward. The exit button runs LoadMenu, which chains a
 * fade and then calls guiDungeonSet.MenuStart.
 */
using UnityEngine;
using System.Collections;

public class guiFadeInOut : MonoBehaviour {
	
    private SleekInventory _sleek;
    
	/// <summary>
	/// Alpha changes by fadeSpeed * 2 per second, so the default 0.3 takes about 1.67 s to go
	/// between 0 and 1. LoadMenu raises it to 0.7, and nothing here lowers it again.
	/// </summary>
	public float fadeSpeed = 0.3f;
	/// <summary>
	/// Overlay opacity shared by everything OnGUI draws, kept within 0..1 by Mathf.Clamp01.
	/// </summary>
	private float alpha = 1.0f;
	/// <summary>
	/// -1 makes the overlay fade away (the fadeIn* methods); +1 makes it grow toward opaque (the
	/// fadeOut* methods).
	/// </summary>
	private int fadeDir = -1;
	
	/// <summary>
	/// While false, FixedUpdate lowers the music volume; while true, it raises it.
	/// </summary>
	private bool volumeOn;
	private AudioSource _as;
	
	public AudioClip bossSound;
    public AudioClip backSound;
	public AudioClip click;
	
    public Texture2D fadeOutTexture;
	public Texture2D loadingTexture;
    public Texture2D saveTexture;
	public Texture2D hurtTexture;
	public Texture2D deadTexture;
	public bool loadStop;
		
	bool start;
	bool save;
	bool load;
	bool hurt;
	bool dead;
	bool swd;
	bool stf;
	bool ham;
	bool gun;
	bool skil;
	bool sklv;

	/// <summary>
	/// Scale factor for the death texture. It grows from 0 to just past 1, one step per GUI pass
	/// while dead is set.
	/// </summary>
	float deadTextureSize;
	
	/// <summary>
	/// Needs a SleekInventory on Player/Inventory and an AudioSource on this object. The background
	/// clip is only started when the music preference is 1.
	/// </summary>
	void Start () {
        _sleek = GameObject.Find("Player/Inventory").GetComponent<SleekInventory>();
        _as = gameObject.GetComponent<AudioSource>();
		volumeOn = true;
		_as.clip = backSound;
		// audio is the legacy shortcut to this object's AudioSource, so it drives the same source
		// as _as.
		audio.loop = true;
		if(PlayerPrefs.GetInt("music")==1)audio.Play();
	}
	
	void OnGUI(){
        // The skin is loaded again on every GUI pass, and the box style's alignment is set on it
        // each time.
        GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
        // OnGUI can run several times per frame (layout and repaint events), and each pass applies
        // this step. Example: with fadeSpeed 0.3 and fadeDir -1, each pass subtracts 0.6 *
        // deltaTime, which is 0.01 at 60 fps.
        alpha += fadeDir * fadeSpeed * 2*Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        // GUI.color tints everything drawn after it in this pass, so the notices, the death
        // texture and the exit button all fade with the overlay.
        GUI.color = new Color(1, 1, 1, alpha);
        GUI.skin.box.alignment = TextAnchor.MiddleCenter;
        if (start)	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
        if (save)	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), saveTexture);
        if (hurt)	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), hurtTexture);
		
		// A value of 1 uses the itemInformKor texts, 2 uses the itemInformJpn texts, and any other
		// value uses the English literals. Indices 90 to 95 serve swd, stf, ham, gun, skil and
		// sklv, in that order.
		int language = PlayerPrefs.GetInt("language");
		
		if(language == 1){
        // The death screen clears volumeOn so the music fades out, and enlarges the texture until
        // deadTextureSize reaches 1.
        if(dead){
			if(deadTextureSize<1)deadTextureSize+=(Time.deltaTime*1);
			volumeOn = false;
			
	        // The rect is 0.6h by 0.1h scaled by deadTextureSize and grows about the screen
	        // middle. Example on 1920x1080 at size 1: x 960-324=636, y 540-64.8=475.2, width 648,
	        // height 108.
	        GUI.DrawTexture(new Rect(Screen.width*0.5f - Screen.height*0.3f*deadTextureSize, Screen.height*0.5f - Screen.height*0.06f*deadTextureSize, Screen.height*0.6f*deadTextureSize, Screen.height*0.1f*deadTextureSize), deadTexture);
			// A square button in the lower right, 0.06 of the screen width on each side, using the
			// skin's "exit" style. The click sound plays only when the effect preference is 1.
			if (GUI.Button(new Rect(Screen.width * 0.93f, Screen.height-Screen.width * 0.07f, Screen.width * 0.06f, Screen.width * 0.06f), string.Empty, "exit")){
                StartCoroutine(LoadMenu());
				if(PlayerPrefs.GetInt("effect")==1)audio.PlayOneShot(click);
			}
        }
			
        if (load)	GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.87f, Screen.height * 0.24f, Screen.height * 0.12f), loadingTexture);
        // All notices share one rect, the middle 30% of the screen. The padding newlines push the
        // text toward the middle of the box.
        if (swd)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformKor[90]+"\n\n\n\n");
        if (stf)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformKor[91]+"\n\n\n\n");
        if (ham)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformKor[92]+"\n\n\n\n");
        if (gun)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformKor[93]+"\n\n\n\n");
        if (skil)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformKor[94]+"\n\n\n\n");
        if (sklv)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformKor[95]+"\n\n\n\n");
		}
		else if(language == 2){
        if(dead){
			if(deadTextureSize<1)deadTextureSize+=(Time.deltaTime*1);
			volumeOn = false;
			
	        GUI.DrawTexture(new Rect(Screen.width*0.5f - Screen.height*0.3f*deadTextureSize, Screen.height*0.5f - Screen.height*0.06f*deadTextureSize, Screen.height*0.6f*deadTextureSize, Screen.height*0.1f*deadTextureSize), deadTexture);
			if (GUI.Button(new Rect(Screen.width * 0.93f, Screen.height-Screen.width * 0.07f, Screen.width * 0.06f, Screen.width * 0.06f), string.Empty, "exit")){
                StartCoroutine(LoadMenu());
				if(PlayerPrefs.GetInt("effect")==1)audio.PlayOneShot(click);
			}
        }
			
        if (load)	GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.87f, Screen.height * 0.24f, Screen.height * 0.12f), loadingTexture);
        if (swd)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformJpn[90]+"\n\n\n\n");
        if (stf)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformJpn[91]+"\n\n\n\n");
        if (ham)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformJpn[92]+"\n\n\n\n");
        if (gun)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformJpn[93]+"\n\n\n\n");
        if (skil)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformJpn[94]+"\n\n\n\n");
        if (sklv)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\n"+_sleek.itemInformJpn[95]+"\n\n\n\n");
		}
		else{
        if(dead){
			if(deadTextureSize<1)deadTextureSize+=(Time.deltaTime*1);
			volumeOn = false;
			
	        GUI.DrawTexture(new Rect(Screen.width*0.5f - Screen.height*0.3f*deadTextureSize, Screen.height*0.5f - Screen.height*0.06f*deadTextureSize, Screen.height*0.6f*deadTextureSize, Screen.height*0.1f*deadTextureSize), deadTexture);
			if (GUI.Button(new Rect(Screen.width * 0.93f, Screen.height-Screen.width * 0.07f, Screen.width * 0.06f, Screen.width * 0.06f), string.Empty, "exit")){
                StartCoroutine(LoadMenu());
				if(PlayerPrefs.GetInt("effect")==1)audio.PlayOneShot(click);
			}
        }
			
        if (load)	GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.87f, Screen.height * 0.24f, Screen.height * 0.12f), loadingTexture);
        if (swd)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\nYou must Equip with SWORD.\n\n\n\n");
        if (stf)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\nYou must Equip with STAFF.\n\n\n\n");
        if (ham)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\nYou must Equip with HAMMER.\n\n\n\n");
        if (gun)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\nYou must Equip with GUN.\n\n\n\n");
        if (skil)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\nYou don`t have a Skill Point.\n\n\n\n");
        if (sklv)	GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.3f), "\n\n\n\nThis Skill can`t Level Up.\n\n\n\n");
			}
	}
	
	/// <summary>
	/// Moves the volume 0.5 per second toward 0 or 1, so a full fade takes 2 s. AudioSource keeps
	/// volume within 0..1, so the last step cannot overshoot.
	/// </summary>
	void FixedUpdate(){
		if(!volumeOn){
			if(_as.volume>0)_as.volume-=(Time.deltaTime*0.5f);
		}
		else{
			if(_as.volume<1)_as.volume+=(Time.deltaTime*0.5f);
		}
	}
	
	/// <summary>
	/// Fades the current music for 1 s before BossStart2 swaps the clip. At 0.5 per second the
	/// volume is near 0.5 when the boss clip starts, and it then climbs back to 1.
	/// </summary>
	public void BossStart(){
		volumeOn = false;
		StartCoroutine(BossStart2());
	}
	
	IEnumerator BossStart2(){
		yield return new WaitForSeconds(1);
		volumeOn = true;
		_as.clip = bossSound;
		audio.loop = true;
		if(PlayerPrefs.GetInt("music")==1)audio.Play();
	}
	
	/// <summary>
	/// Only fades out the boss music. The clip is not switched back, and volume stays down until
	/// volumeOn is set again.
	/// </summary>
	public void BossFinish(){
		if(_as.clip == bossSound) volumeOn = false;
	}
	
	/// <summary>
	/// fadeIn, fadeInLoad and fadeInSave keep the current alpha and continue from wherever the last
	/// fade left it. The hurt and notice variants below set alpha to 1, so each starts fully
	/// visible.
	/// </summary>
	public void fadeIn() {
		fadeDir = -1;
		load = false;start = true;save = false;hurt = false;dead = false;
		swd = false;stf = false;ham = false;gun = false;skil = false;sklv = false;
	}
    public void fadeInLoad() {
        fadeDir = -1;
		load = true;start = true;save = false;hurt = false;dead = false;
		swd = false;stf = false;ham = false;gun = false;skil = false;sklv = false;
    }
	public void fadeInSave() {
		fadeDir = -1;
		load = false;start = false;save = true;hurt = false;dead = false;
		swd = false;stf = false;ham = false;gun = false;skil = false;sklv = false;
	}
	public void fadeInHurt() {
		fadeDir = -1;
		load = false;start = false;save = false;hurt = true;dead = false;
		swd = false;stf = false;ham = false;gun = false;skil = false;sklv = false;alpha = 1;
	}
	public void fadeInSwd() {
		fadeDir = -1;
		load = false;start = false;save = false;hurt = false;dead = false;
		swd = true;stf = false;ham = false;gun = false;skil = false;sklv = false;alpha = 1;
	}
	public void fadeInStf() {
		fadeDir = -1;
		load = false;start = false;save = false;hurt = false;dead = false;
		swd = false;stf = true;ham = false;gun = false;skil = false;sklv = false;alpha = 1;
	}
	public void fadeInHam() {
		fadeDir = -1;
		load = false;start = false;save = false;hurt = false;dead = false;
		swd = false;stf = false;ham = true;gun = false;skil = false;sklv = false;alpha = 1;
	}
	public void fadeInGun() {
		fadeDir = -1;
		load = false;start = false;save = false;hurt = false;dead = false;
		swd = false;stf = false;ham = false;gun = true;skil = false;sklv = false;alpha = 1;
	}
	public void fadeInSkil() {
		fadeDir = -1;
		load = false;start = false;save = false;hurt = false;dead = false;
		swd = false;stf = false;ham = false;gun = false;skil = true;sklv = false;alpha = 1;
	}
	
	public void fadeInSklv() {
		fadeDir = -1;
		load = false;start = false;save = false;hurt = false;dead = false;
		swd = false;stf = false;ham = false;gun = false;skil = false;sklv = true;alpha = 1;
	}

    public void fadeOut() {
        fadeDir = 1;
		load = false;start = true;save = false;hurt = false;dead = false;
		swd = false;stf = false;ham = false;gun = false;skil = false;sklv = false;
    }	
    public void fadeOutLoad() {
        fadeDir = 1;
		load = true;start = true;save = false;hurt = false;dead = false;
		swd = false;stf = false;ham = false;gun = false;skil = false;sklv = false;
    }
    public void fadeOutSave() {
        fadeDir = 1;
		load = false;start = false;save = true;hurt = false;dead = false;
		swd = false;stf = false;ham = false;gun = false;skil = false;sklv = false;
    }
	/// <summary>
	/// Also sets dead, so OnGUI shows the death texture and the exit button while the hurt overlay
	/// grows toward opaque.
	/// </summary>
	public void fadeOutHurt() {
        fadeDir = 1;
		load = false;start = false;save = false;hurt = true;dead = true;
		swd = false;stf = false;ham = false;gun = false;skil = false;sklv = false;
	}
	
	/// <summary>
	/// fadeInHurt clears dead, which removes the exit button so it cannot be clicked twice. Example
	/// at fadeSpeed 0.7: alpha falls 1.4/s to about 0.3 in 0.5 s, then fadeOut brings the start
	/// overlay back to 1 in about 0.5 s. The 1.5 s wait therefore ends with the screen opaque.
	/// </summary>
	IEnumerator LoadMenu(){
        fadeSpeed = 0.7f;
		fadeInHurt();
        yield return new WaitForSeconds(0.5f);
        fadeOut();
        GameObject.Find("Player/Hero").GetComponent<AudioSource>().volume = 0;
        yield return new WaitForSeconds(1.5f);
		GameObject.Find("DungeonSet").GetComponent<guiDungeonSet>().MenuStart();
    }
	
}
