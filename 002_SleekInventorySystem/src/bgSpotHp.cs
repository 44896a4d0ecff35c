/*
 * A rest spot that offers to restore the hero's HP. When an object carrying hrAction enters the
 * trigger, the spot plays a sound, fades the screen out through the shared guiFadeInOut, lights
 * its Ring3 particles and sets hpBool. While hpBool is set, OnGUI draws a Yes/No box. Yes copies
 * SleekInventory.hp into hpInField, then Delete fades back in and removes the spot, so each spot
 * heals once. No, or leaving the trigger, fades back in and switches the particles off. The box is
 * drawn only while camMinimap.miniBool is set and guiBtAction.gameStop is not.
 */
using UnityEngine;
using System.Collections;

public class bgSpotHp : MonoBehaviour
{
	private guiFadeInOut _fadeScript;
	/// <summary>
	/// Tells OnGUI to draw the dialog. It is cleared by leaving the trigger, by either button, or
	/// when the spot's position equals the hero's exactly.
	/// </summary>
	private bool hpBool = false;
	public AudioClip inSound;
	public AudioClip saveFinSound;
	public AudioClip click;
	private SleekInventory _sleekScript;
	/// <summary>
	/// Read once in Start, so a language change made later is not seen by this spot. 1 and 2 pick
	/// the itemInformKor and itemInformJpn tables; any other value uses fixed English text.
	/// </summary>
	private int lang;
	private Transform hr;
		
	void Start () 
	{
		lang = PlayerPrefs.GetInt("language");
		hr = GameObject.Find("Player/Hero").transform;
		_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
		_sleekScript = FindObjectOfType(typeof(SleekInventory)) as SleekInventory;
		// Starts with Ring3 not emitting; entering and leaving the trigger switch it on and off.
		transform.FindChild("Ring3").GetComponent<ParticleAnimator>().particleEmitter.emit = false;
	}

	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.GetComponent<hrAction>())
		{
			if (PlayerPrefs.GetInt("effect")==1) {audio.PlayOneShot(inSound);}
			// fadeSpeed is set before every fade call because the same guiFadeInOut is driven by
			// other spots too, and each leaves its own speed behind.
			_fadeScript.fadeSpeed = 0.2f;
			_fadeScript.fadeOutSave();
			hpBool = true;
			transform.FindChild("Ring3").GetComponent<ParticleEmitter>().emit = true;
		}
	}
	
	void OnTriggerExit (Collider col)
	{
		if(col.gameObject.GetComponent<hrAction>())
		{
			_fadeScript.fadeSpeed = 0.5f;
			_fadeScript.fadeInSave();
			hpBool = false;
			transform.FindChild("Ring3").GetComponent<ParticleEmitter>().emit = false;
		}
	}
	
	void OnGUI () 
	{
		// Runs on every GUI event, before the early return, so the font is set even while no
		// dialog is shown.
		if(lang==1){GUI.skin.font = Resources.Load("font/heum", typeof(Font)) as Font;}
		else{GUI.skin.font = Resources.Load("font/shiftychica", typeof(Font)) as Font;}
		
		if(!camMinimap.miniBool || guiBtAction.gameStop) {return;}
		
		if(hpBool)
		{
			if(lang==1)
			{
				if(transform.position == hr.position) {hpBool = false;}
				GUI.skin = Resources.Load ("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
				GUI.depth = 100;	
				// The box covers 35%–65% of the screen in both axes. For example, at 1920×1080 it
				// starts at x 672 with width 576. The trailing blank lines leave room for the
				// buttons placed at 57.5% height inside it.
				GUI.Box(new Rect(Screen.width*0.35f, Screen.height*0.35f, Screen.width*0.3f, Screen.height*0.3f), _sleekScript.itemInformKor[60]+"\n\n"+_sleekScript.itemInformKor[61]+"\n\n\n\n");		
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), _sleekScript.itemInformKor[24]))
				{
					if (PlayerPrefs.GetInt("effect")==1) {audio.PlayOneShot(saveFinSound);}
					hpBool = false;
					// This is the heal: the field HP value takes the current hp from
					// SleekInventory. hpBool is cleared first, so the box is not drawn again while
					// Delete waits.
					_sleekScript.hpInField = _sleekScript.hp;
					StartCoroutine(Delete());
				}
				
				// The second button undoes everything the trigger entry did: it fades back in and
				// stops the particles, but the spot stays, so it can be used later.
				if (GUI.Button(new Rect(Screen.width*0.505f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), _sleekScript.itemInformKor[25])) 
				{
					if (PlayerPrefs.GetInt("effect")==1) {audio.PlayOneShot(click);}
					_fadeScript.fadeSpeed = 0.5f;
					_fadeScript.fadeInSave();
					hpBool = false;
					transform.FindChild("Ring3").GetComponent<ParticleEmitter>().emit = false;
				}
			}
			else if(lang==2)
			{
				if(transform.position == hr.position) {hpBool = false;}
				GUI.skin = Resources.Load ("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
				GUI.depth = 100;	
				GUI.Box(new Rect(Screen.width*0.35f, Screen.height*0.35f, Screen.width*0.3f, Screen.height*0.3f), _sleekScript.itemInformJpn[60]+"\n\n"+_sleekScript.itemInformJpn[61]+"\n\n\n\n");		
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), _sleekScript.itemInformJpn[24]))
				{
					if (PlayerPrefs.GetInt("effect")==1) {audio.PlayOneShot(saveFinSound);}
					hpBool = false;
					_sleekScript.hpInField = _sleekScript.hp;
					StartCoroutine(Delete());
				}
				
				if (GUI.Button(new Rect(Screen.width*0.505f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), _sleekScript.itemInformJpn[25])) 
				{
					if (PlayerPrefs.GetInt("effect")==1) {audio.PlayOneShot(click);}
					_fadeScript.fadeSpeed = 0.5f;
					_fadeScript.fadeInSave();
					hpBool = false;
					transform.FindChild("Ring3").GetComponent<ParticleEmitter>().emit = false;
				}
			}
			else
			{
				if(transform.position == hr.position) {hpBool = false;}
				GUI.skin = Resources.Load ("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
				GUI.depth = 100;	
				GUI.Box(new Rect(Screen.width*0.35f, Screen.height*0.35f, Screen.width*0.3f, Screen.height*0.3f), "Recover all your HP.\n\nRecover now?\n\n\n\n");		
				if (GUI.Button(new Rect(Screen.width*0.36f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), "Yes"))
				{
					if (PlayerPrefs.GetInt("effect")==1) {audio.PlayOneShot(saveFinSound);}
					hpBool = false;
					_sleekScript.hpInField = _sleekScript.hp;
					StartCoroutine(Delete());
				}
				
				if (GUI.Button(new Rect(Screen.width*0.505f, Screen.height*0.575f, Screen.width*0.135f, Screen.height*0.06f), "No")) 
				{
					if (PlayerPrefs.GetInt("effect")==1) {audio.PlayOneShot(click);}
					_fadeScript.fadeSpeed = 0.5f;
					_fadeScript.fadeInSave();
					hpBool = false;
					transform.FindChild("Ring3").GetComponent<ParticleEmitter>().emit = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Waits 0.4 s before fading back in at speed 0.5, then destroys this spot's GameObject.
	/// </summary>
	IEnumerator Delete()
	{
		yield return new WaitForSeconds (0.4f);
		_fadeScript.fadeSpeed = 0.5f;
		_fadeScript.fadeInSave();
		Destroy(gameObject);
	}
}
