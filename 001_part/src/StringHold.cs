/*
 * Holds one string that the radial button ring reads as a clip name.
 */
using UnityEngine;

public class StringHold : MonoBehaviour {
	public string setString;
	public StringHold() {
	}
	public void Start () {
	}
	public void Update () {	
	}
}
