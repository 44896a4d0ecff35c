using UnityEngine;

public class bgStartDoorOpen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
