/*
 * Animates debris from a broken prop. On start, each child gets a collider and rigidbody if it
 * lacks them, plus a downward force of explosiveForce. After 2.5 s those components are removed
 * and the children sink at 0.5 units per second. The object is destroyed 8 s after start.
 */
using UnityEngine;
using System.Collections;

public class bgBreakRespawn : MonoBehaviour {
	
	public float explosiveForce=0.0f;
	
	bool destroyBool;
	float waitForRemoveCollider=2.5f;
	float waitForDestroy=8;

	// Use this for initialization
	void Start () {
		destroyBool=false;
		StartCoroutine(breakApart());
	}
	
	void FixedUpdate () {
		// Sinking waits for destroyBool, which is set only after the rigidbodies are removed.
		if(!destroyBool){return;}
		foreach (Transform child in transform){
				child.transform.position =new Vector3(child.transform.position.x,child.transform.position.y-Time.deltaTime*0.5f,child.transform.position.z);
		}
	}
	
	IEnumerator  breakApart(){
		foreach (Transform child in transform){

			if(!child.gameObject.transform.collider){
				child.gameObject.AddComponent<MeshCollider>();
			}
			if(!child.gameObject.transform.rigidbody){
				child.gameObject.AddComponent<Rigidbody>();
			}
			child.rigidbody.AddForce(0,-explosiveForce,0);
		}
		StartCoroutine(removeColliders());
		yield return new WaitForSeconds(waitForDestroy);
		Destroy(this.gameObject);
	}
	
	IEnumerator removeColliders(){
		if (waitForRemoveCollider > 0) {
				yield return new WaitForSeconds (waitForRemoveCollider);
				destroyBool = true;
				foreach (Transform child in transform) {
						Destroy (child.GetComponent<Collider> ());
						Destroy (child.GetComponent<Rigidbody> ());
                }
		}
	}
}
