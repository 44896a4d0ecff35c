/*
 * After animation each frame, places an item between a hand pose and a holster pose, with
 * transition 0 meaning hand and 1 holster.
 */
using UnityEngine;

public class HolsterItem : MonoBehaviour {
	public Transform holsterTransform;
	public Vector3 holsterLocalPosition;
	public Vector3 holsterLocalRotation;
	
	public Transform handTransform;
	public Vector3 handLocalPosition;
	public Vector3 handLocalRotation;
	
	public float transition=0;
	
	public void Start () {
		transform.parent = handTransform;
	}
	
	public void LateUpdate () {
		// Both offsets are local to their bones, so the poses follow the animated skeleton.
		Vector3 holsterPosition = holsterTransform.TransformPoint(holsterLocalPosition);
		Vector3 handPosition = handTransform.TransformPoint(handLocalPosition);
		transition = Mathf.Clamp01(transition);
		
		transform.position = Vector3.Lerp(handPosition, holsterPosition, transition);
		// Parenting to each bone in turn converts its local Euler rotation to a world rotation;
		// the item always ends parented to the hand.
		transform.parent = holsterTransform;
		
		Quaternion holsterRotation, handRotation;
		
		Vector3 newEuler = holsterLocalRotation;
		Quaternion newRotation = transform.localRotation;
		
		newRotation.eulerAngles = newEuler;
		transform.localRotation = newRotation;
		holsterRotation = transform.rotation;
		
		transform.parent = handTransform;
			
		newEuler = handLocalRotation;
		newRotation = transform.localRotation;
		
		newRotation.eulerAngles = newEuler;
		transform.localRotation = newRotation;
		
		handRotation = transform.rotation;
		
		transform.rotation = Quaternion.Slerp(handRotation, holsterRotation, transition);
		
		
	}
}
