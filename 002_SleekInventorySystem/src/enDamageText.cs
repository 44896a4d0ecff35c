/*
 * Floats a GUIText upward and fades its material alpha on each physics step, destroying the object
 * once alpha reaches zero. Alpha starts at 2 and drops by 2 per second, so the text lasts about
 * one second.
 */
using UnityEngine;

public class enDamageText : MonoBehaviour {
	private float scroll = 0.08f;
	private float alpha = 2f;
	
	void Start () {
		alpha = 2f;
	}
	
	void FixedUpdate () {
		if ( alpha > 0f ){
			transform.position = new Vector3 (transform.position.x, transform.position.y +scroll*Time.deltaTime , transform.position.z);
			alpha -= Time.deltaTime*2f;
			GetComponent<GUIText>().material.color = new Color ( GetComponent<GUIText>().material.color.r, GetComponent<GUIText>().material.color.g, GetComponent<GUIText>().material.color.b, alpha );
		}
		else
			Destroy(transform.gameObject);
	}
}
