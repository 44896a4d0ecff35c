/*
 * Draws the multiplayer lobby and handles connecting. Host marks the "Engine" object's MPEngine as
 * multiplayer and loads MultiMap directly. Join, or a saved-address button, calls Network.Connect
 * on port 24041. OnConnectedToServer then saves the address, adds aLoading, flags the engine as
 * client and loads MultiMap. Up to three recent addresses live in PlayerPrefs keys IP0 to IP2,
 * newest first, and Start reads them into SavedIP.
 */
using UnityEngine;

[System.Serializable]
public class MultiplayerMenu : MonoBehaviour
{
    public Texture2D MenuBG;
    public GUISkin Theme;
    public string IP = "Enter IP Address here";
    /// <summary>
    /// Vertical positions of the three saved-address buttons; Start sets them from the screen
    /// height.
    /// </summary>
    public UnityScript.Lang.Array IPHeights = new UnityScript.Lang.Array(0,0,0);
    public UnityScript.Lang.Array SavedIP = new UnityScript.Lang.Array(string.Empty,string.Empty,string.Empty);
    private int Loading = 0;

    public void OnGUI(){
        // While a connection is loading, the whole menu is hidden.
        if(Loading == 1)
            return;
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), MenuBG, ScaleMode.StretchToFill, true);
        GUI.skin = Theme;
        if(GUI.Button(new Rect(Screen.width/1.7f,Screen.height/12,Screen.width/3,Screen.height/12),"Host")){
            GameObject.Find("Engine").GetComponent<MPEngine>().IsMultiplayer = 1;
            Application.LoadLevel("MultiMap");
        }
        if(GUI.Button(new Rect(Screen.width/1.7f,Screen.height/6,Screen.width/3,Screen.height/12),"Join"))
                Network.Connect(IP,24041);
        // The header appears only when the newest slot holds an address.
        if((string)SavedIP[0] != string.Empty)
            GUI.Label(new Rect(Screen.width/1.67f,Screen.height/2.2f,100,20),"Saved Connections :");
        for(int i=0; i<=2; i += 1){
            if((string)SavedIP[i] != string.Empty)
                if(GUI.Button(new Rect(Screen.width/1.7f,System.Convert.ToSingle(IPHeights[i]),Screen.width/3,Screen.height/12),SavedIP[i].ToString())){
                    IP = SavedIP[i].ToString();
                    Network.Connect(SavedIP[i].ToString(),24041);
                }
        }
        // The text field caps input at 25 characters.
        IP = GUI.TextField(new Rect(Screen.width/1.7f,Screen.height/3.5f,Screen.width/3.05f,Screen.height/12),IP,25);
        if(GUI.Button(new Rect(Screen.width/1.7f,Screen.height-Screen.height/6,Screen.width/3,Screen.height/12),"Return to Menu")){
            Destroy(GameObject.Find("Engine"));
            Application.LoadLevel("MainMenu");
        }
    }

    public void SaveIP(string IpAd){
        string lastIP = PlayerPrefs.GetString("IP0");
        // Example: with IP0=A and IP1=B, saving C gives IP0=C, IP1=A, IP2=B, and the old IP2 is
        // lost. Saving A again changes nothing.
        if(lastIP != IpAd){
            PlayerPrefs.SetString("IP2",PlayerPrefs.GetString("IP1"));
            PlayerPrefs.SetString("IP1",lastIP);
            PlayerPrefs.SetString("IP0",IpAd);
        }
    }

    public void OnConnectedToServer(){
        GameObject.Find("Engine").GetComponent<MPEngine>().IsMultiplayer = 1;
        SaveIP(IP);
        Loading = 1;
        gameObject.AddComponent<aLoading>();
        JoinGame();
    }

    public void OnFailedToConnect(NetworkConnectionError error){
        // The error text replaces the typed address in the field.
        IP = "Connection failed!";
        Destroy(gameObject.GetComponent<aLoading>());
        Loading = 0;
    }

    public void JoinGame(){
        // MPEngine is given the address and client flag before the map loads.
        GameObject.Find("Engine").GetComponent<MPEngine>().IP = IP;
        GameObject.Find("Engine").GetComponent<MPEngine>().IsClient = 1;
        Application.LoadLevel("MultiMap");
    }

    public void Start(){
        IPHeights[0] = Screen.height/2;
        IPHeights[1] = Screen.height/1.75f;
        IPHeights[2] = Screen.height/1.555f;
        SavedIP[0] = PlayerPrefs.GetString("IP0");
        SavedIP[1] = PlayerPrefs.GetString("IP1");
        SavedIP[2] = PlayerPrefs.GetString("IP2");
    }
}
