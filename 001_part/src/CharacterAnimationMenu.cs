/*
 * Draws a column of buttons that cross-fade the assigned character's animation clips. For one-shot
 * clips, a coroutine fades back to idle after a fixed wait.
 */
using UnityEngine;
using System.Collections;

public class CharacterAnimationMenu : MonoBehaviour {
public GUISkin gSkin;
public GameObject personaje;
	
	public void OnGUI () {
	
				if(gSkin) {
					GUI.skin = gSkin;
				}
				else {
					Debug.Log("StartMenuGUI : GUI Skin object missing!");
				}
	
				// OnGUI can run several times a frame, but a button returns true only on the event
				// of its click, so each press starts one fade.
				if (GUI.Button(new Rect(5,50,80,40), "idle"))
				{
						personaje.animation.CrossFade("idle", 0.2F);
				}
				
				if (GUI.Button(new Rect(5,100,80,40), "attack"))
				{
						personaje.animation.CrossFade("attack", 0.2F);
						StartCoroutine(ReturnToIdleAfterAttack());
				}
				
				if (GUI.Button(new Rect(5,150,80,40), "walk"))
				{
						personaje.animation.CrossFade("walk", 0.2F);
				}
				
				if (GUI.Button(new Rect(5,200,80,40), "death"))
				{
						personaje.animation.CrossFade("death", 0.2F);
						StartCoroutine(ReturnToIdleAfterDeath());
				}
				
				if (GUI.Button(new Rect(5,250,80,40), "damage"))
				{
						personaje.animation.CrossFade("damage", 0.2F);
						StartCoroutine(ReturnToIdleAfterDamage());
				}
	
	}
	
	
	/// <summary>
	/// Waits 0.41 seconds, then fades to idle; another button pressed meanwhile doesn't stop this
	/// coroutine, so idle can still replace the newer clip.
	/// </summary>
	public IEnumerator  ReturnToIdleAfterDamage (){
		yield return new WaitForSeconds(0.41f);
		personaje.animation.CrossFade("idle", 0.2F);
	}
	
	public IEnumerator  ReturnToIdleAfterDeath (){
		yield return new WaitForSeconds(1.8f);
		personaje.animation.CrossFade("idle", 0.2F);//Regreso a idle despues de 1.8 segundos
	}
	
	public IEnumerator  ReturnToIdleAfterAttack (){
		yield return new WaitForSeconds(0.7f);
		personaje.animation.CrossFade("idle", 0.2F);
	}

}
