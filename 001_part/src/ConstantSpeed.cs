/*
 * Moves this object vector units per second, along its own axes when local is set, else in world
 * space.
 */
using UnityEngine;

public class ConstantSpeed : MonoBehaviour {
	public Vector3 vector;
	public bool local = true;
	
	
	public void Start () {
	
	}
	
	public void Update () {
		if(local)
			this.transform.position += this.transform.TransformDirection(vector) * Time.deltaTime;
		
		else
			this.transform.position += vector * Time.deltaTime;
	
	}
}
