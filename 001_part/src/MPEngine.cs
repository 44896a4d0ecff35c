using UnityEngine;

//Carries the lobby's choice (host, client, address) into the map: it lives on "Engine" and outlives the level load
public class MPEngine : MonoBehaviour
{
    public int IsMultiplayer;
    public int IsClient;
    public string IP;
    public void Awake(){
        DontDestroyOnLoad(gameObject);
    }
}
