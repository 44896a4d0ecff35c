/*
 * Turns a breakable prop into debris plus one pickup. Start fixes where the pickup will land, so
 * it must run before hit. hit spawns an optional particle effect and the fragments prefab, picks a
 * field item name from the object's name and the stored PlayerPrefs value "count", instantiates
 * that item from Resources "fielditem/", and then destroys the prop.
 */
using UnityEngine;
using System.Collections.Generic;

public class bgBreak : MonoBehaviour {

	public Transform fragments;
	public ParticleSystem breakParticles;

	string fieldString;
	
	Vector3 itemDropPos;
	
	static Dictionary<string, int> cv;
	
	// Use this for initialization
	void Start () {
		// Each branch keeps x and z and shifts y by 0.5 minus a per-prefix amount. For example, a
		// "cra" name at y=2 drops at 2+0.5-0.47=2.03. Names need at least three characters for
		// Substring, and any other prefix drops at the prop's own position.
		if (name.Substring(0,3)=="boo"){
			itemDropPos=new Vector3(transform.position.x,transform.position.y+0.5f-1.11f,transform.position.z);
		} else if (name.Substring(0,3)=="can"){
			itemDropPos=new Vector3(transform.position.x,transform.position.y+0.5f-0.05f,transform.position.z);
		} else if (name.Substring(0,3)=="cha"){
			itemDropPos=new Vector3(transform.position.x,transform.position.y+0.5f-0.55f,transform.position.z);
		} else if (name.Substring(0,3)=="cra"){
			itemDropPos=new Vector3(transform.position.x,transform.position.y+0.5f-0.47f,transform.position.z);
		} else if (name.Substring(0,3)=="sto"){
			itemDropPos=new Vector3(transform.position.x,transform.position.y+0.5f-0.32f,transform.position.z);
		} else if (name.Substring(0,3)=="tab"){
			itemDropPos=new Vector3(transform.position.x,transform.position.y+0.5f-0.35f,transform.position.z);
		} else if (name.Substring(0,3)=="log"){
			itemDropPos=new Vector3(transform.position.x,transform.position.y+0.5f-0.4f,transform.position.z);
		} else if (name.Substring(0,3)=="win"){
			itemDropPos=new Vector3(transform.position.x,transform.position.y+0.5f-1.55f,transform.position.z);
		} else if (name.Substring(0,3)=="cry"){
			// "cry" is the only prefix that adds 0.8 instead of 0.5, so its drop lands 0.65 above
			// the prop.
			itemDropPos=new Vector3(transform.position.x,transform.position.y+0.8f-0.15f,transform.position.z);
		} else if (name.Substring(0,3)=="pum"){
			itemDropPos=new Vector3(transform.position.x,transform.position.y+0.5f-0.25f,transform.position.z);
		} else {
			itemDropPos=transform.position;
		}
	}
	
	public void hit(){
		breakObject();
	}
	
	void breakObject(){
		if(breakParticles!=null){
			// The effect is destroyed after its own duration, so it outlives the prop, which is
			// destroyed at the end of this method.
			ParticleSystem particleObj=Instantiate(breakParticles, transform.position, Quaternion.identity) as ParticleSystem;
			Destroy(particleObj.gameObject,particleObj.duration);
		}
		
		
		// The debris copies the prop's position, rotation and local scale. fragments must be
		// assigned, since only breakParticles is null-checked.
		Transform fragment = Instantiate(fragments, transform.position, transform.rotation) as Transform;
		fragment.localScale = transform.localScale;
		
		// While "count" is below 4, the exact name picks the drop. Crates give a heart and
		// everything else gives wipi, each with the digit of its name. Names ending in 8 use the 7
		// items, and unlisted names get "wipi1".
		if(PlayerPrefs.GetInt("count") < 4){
			switch(this.name){
			case "bookcase0": fieldString="wipi0";break;
			case "candleA0": fieldString="wipi0";break; 
			case "candleB0": fieldString="wipi0";break;
			case "candleC0": fieldString="wipi0";break;
			case "chair0": fieldString="wipi0";break;
			case "crate0": fieldString="heart0";break;
			case "stool0": fieldString="wipi0";break;
			case "table0": fieldString="wipi0";break;
			case "log0": fieldString="wipi0";break;
				
			case "bookcase1": fieldString="wipi1";break;
			case "candleA1": fieldString="wipi1";break; 
			case "candleC1": fieldString="wipi1";break;
			case "chair1": fieldString="wipi1";break;
			case "crate1": fieldString="heart1";break;
			case "stool1": fieldString="wipi1";break;
			case "table1": fieldString="wipi1";break;
				
			case "chair2": fieldString="wipi2";break;
			case "crate2": fieldString="heart2";break;
			case "stool2": fieldString="wipi2";break;
			case "table2": fieldString="wipi2";break;
			case "candleC2": fieldString="wipi2";break;
			case "crystal2": fieldString="wipi2";break;
				
			case "crate3": fieldString="heart3";break;
			case "winA3": fieldString="wipi3";break;
			case "winB3": fieldString="wipi3";break;
			case "pumpkin3": fieldString="wipi3";break;
				
			case "crate4": fieldString="heart4";break;
			case "candleC4": fieldString="wipi4";break;
			case "bookcase4": fieldString="wipi4";break;
				
				
			case "candleC5": fieldString="wipi5";break;
			case "candleA5": fieldString="wipi5";break;
			case "candleB5": fieldString="wipi5";break;
				
				
			case "chair6": fieldString="wipi6";break;
			case "crate6": fieldString="heart6";break;
			case "stool6": fieldString="wipi6";break;
			case "table6": fieldString="wipi6";break;
			case "winA6": fieldString="wipi6";break;
			case "winB6": fieldString="wipi6";break;
				
			case "bookcase7": fieldString="wipi7";break;
			case "crate7": fieldString="heart7";break;
			case "winA7": fieldString="wipi7";break;
			case "winB7": fieldString="wipi7";break;
				
			case "bookcase8": fieldString="wipi7";break;
			case "candleA8": fieldString="wipi7";break;
			case "candleB8": fieldString="wipi7";break;
			case "candleC8": fieldString="wipi7";break;
			case "chair8": fieldString="wipi7";break;
			case "crate8": fieldString="heart7";break;
			case "stool8": fieldString="wipi7";break;
			case "table8": fieldString="wipi7";break;
				
			default: fieldString="wipi1";break;
			}
		} else {
			// From "count" 4 upward only 7 items drop. Any name starting "cr" gives "heart7", and
			// that includes "crystal2" as well as crates.
			if(this.name.Substring(0,2)=="cr"){
				fieldString="heart7";
			} else {
				fieldString="wipi7";
			}
		}
		
		// Every name chosen above starts with "hear" or "wipi", so exactly one branch runs. Hearts
		// spawn unrotated, while wipi items are turned -90 degrees about X. Renaming removes the
		// "(Clone)" suffix Unity adds.
		if(fieldString.Substring(0,4)=="hear"){
			Transform item = Instantiate((Resources.Load("fielditem/"+fieldString, typeof(Transform))) as Transform, 
			                             itemDropPos, Quaternion.Euler(new Vector3(0,0,0))) as Transform;
			item.name=fieldString;
		} else if(fieldString.Substring(0,4)=="wipi") {
			Transform item = Instantiate((Resources.Load("fielditem/"+fieldString, typeof(Transform))) as Transform, 
			                             itemDropPos, Quaternion.Euler(new Vector3(-90,0,0))) as Transform;
			item.name=fieldString;
		}
		
		Destroy(this.gameObject);
	}
}
