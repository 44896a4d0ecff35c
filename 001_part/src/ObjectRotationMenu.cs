/*
 * Two hold-down buttons spin the target about its Y axis one degree per GUI event.
 */
using UnityEngine;

public class ObjectRotationMenu : MonoBehaviour {
    public GameObject object3d;
	
	public GUISkin gSkin;
	
	
	public void OnGUI () {
	
				
				if(gSkin) {
					GUI.skin = gSkin;
				}
				else {
					Debug.Log("StartMenuGUI : GUI Skin object missing!");
				}
				
				
				// RepeatButton is true on every event while held, so speed follows OnGUI's call
				// rate.
				if (GUI.RepeatButton(new Rect(415, 645, 100, 50), "rotation <<"))
				{
					object3d.transform.Rotate(0, 1, 0);
				}
				
				if (GUI.RepeatButton(new Rect(525, 645, 100, 50), "rotation >>"))
				{
					object3d.transform.Rotate(0,-1, 0);
				}
	
		
	
	}
}
