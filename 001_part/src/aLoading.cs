using UnityEngine;

//The loading overlay the lobby shows while it joins a game
public class aLoading : MonoBehaviour
{
    public void OnGUI(){
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "Loading...");
    }
}
