/*
 * Adds rotationVector degrees per second to this object's Euler angles each frame.
 */
using UnityEngine;

public class ConstantRotation : MonoBehaviour {
	public Vector3 rotationVector;
	
	
	public void Start () {
	
	}
	
	public void Update () {
		Vector3 newEuler = this.transform.rotation.eulerAngles + rotationVector * Time.deltaTime;
		Quaternion newRotation = this.transform.rotation;
		
		newRotation.eulerAngles = newEuler;
		this.transform.rotation = newRotation;
	}
}
