/*
 * Six buttons along the right edge each set one assigned texture as this object's main texture.
 */
using UnityEngine;

public class TextureSwitchMenu : MonoBehaviour {
    public Texture texture_a;
	public Texture texture_b;
	public Texture texture_c;
	public Texture texture_d;
	public Texture texture_e;
	public Texture texture_f;

	
	public GUISkin gSkin;



	public void OnGUI () {


				
				// With no skin assigned, the default skin is used and the message is logged on
				// every GUI event.
				if(gSkin) {
					GUI.skin = gSkin;
				}
				else {
					Debug.Log("StartMenuGUI : GUI Skin object missing!");
				}



				if (GUI.Button(new Rect(850,25,90,40), "texture 01"))
				{
					// Reading renderer.material gives this renderer its own material instance, so
					// objects sharing the material keep their texture.
					renderer.material.mainTexture = texture_a; 

				}

				if (GUI.Button(new Rect(850,75,90,40), "texture 02"))
				{
					renderer.material.mainTexture = texture_b; 
				}

				if (GUI.Button(new Rect(850,125,90,40), "texture 03"))
				{
					renderer.material.mainTexture = texture_c; 
				}

				if (GUI.Button(new Rect(850,175,90,40), "texture 04"))
				{
					renderer.material.mainTexture = texture_d; 
				}

				if (GUI.Button(new Rect(850,225,90,40), "texture 05"))
				{
					renderer.material.mainTexture = texture_e; 
				}
				
				if (GUI.Button(new Rect(850,275,90,40), "texture 06"))
				{
					renderer.material.mainTexture = texture_f;
				
				}






	}


}
