/*
 * A teleport pad paired with another bgSpotMv at movePosition. When the hero enters, the pad fades
 * out and marks the destination's firstBool. That mark keeps the destination from sending the hero
 * straight back on arrival. Move then places the hero after 0.4 s and fades in. firstBool clears
 * when the hero walks off the destination.
 */
using UnityEngine;
using System.Collections;

public class bgSpotMv : MonoBehaviour
{
	private guiFadeInOut _fadeScript;
	public AudioClip inSound;
	public Transform movePosition;
	public bool firstBool = false;
	private bgSpotMv _mvScript;
	private Transform hr;
		
	void Start () 
	{
		hr = GameObject.Find("Player/Hero").transform;
		_fadeScript = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
		// movePosition must carry a bgSpotMv; entry writes to it.
		_mvScript = movePosition.GetComponent<bgSpotMv>();
	}

	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.GetComponent<hrAction>() && !firstBool)
		{
			if (PlayerPrefs.GetInt("effect")==1) {audio.PlayOneShot(inSound);}
			_fadeScript.fadeSpeed = 0.2f;
			_fadeScript.fadeOutSave();
			_mvScript.firstBool = true;
			StartCoroutine(Move());
		}
	}
	
	void OnTriggerExit (Collider col)
	{
		if(col.gameObject.GetComponent<hrAction>() && firstBool)
		{
			firstBool = false;
		}
	}
	
	IEnumerator Move()
	{
		yield return new WaitForSeconds (0.4f);
		hr.position = movePosition.position;
		_fadeScript.fadeSpeed = 0.5f;
		_fadeScript.fadeInSave();
	}
}
