using UnityEngine;

public class alCamera : MonoBehaviour {
    private GameObject Player;
	// Use this for initialization
	void Start () {
	    Player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
	    transform.position = new Vector3(Player.transform.position.x, Player.transform.position.y + 13f, Player.transform.position.z + 19.76f);
	}
}
