/*
 * A trap that, while the hero stands in its trigger, restarts the "updown" animation at 1.5× speed
 * each time it stops, with a sound when effects are on. Leaving the trigger cross-fades to "down".
 */
using UnityEngine;

public class bgTrap : MonoBehaviour
{
	private bool trapOn = false;
	public AudioClip trapSound;
		
	void Start () 
	{
		animation["updown"].speed = 1.5f;
	}

	void FixedUpdate () 
	{
		if(trapOn && !animation.IsPlaying("updown"))
		{
			animation.CrossFade("updown");
			if (PlayerPrefs.GetInt("effect")==1) {audio.PlayOneShot(trapSound);}
		}
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.GetComponent<hrAction>())
		{
			trapOn = true;
		}
	}
	
	void OnTriggerExit (Collider col)
	{
		if(col.gameObject.GetComponent<hrAction>())
		{
			trapOn = false;
			animation.CrossFade("down");
		}
	}
}
