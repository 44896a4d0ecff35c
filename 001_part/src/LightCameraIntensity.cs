/*
 * Scales light intensity by the horizontal angle between light and camera forward: minimum when
 * aligned, maximum when opposite, a quarter of the way at 90 degrees.
 */
using UnityEngine;

[RequireComponent(typeof(Light))]
public class LightCameraIntensity : MonoBehaviour {
	public Transform cameraTransform;
	public float maxIntensity = 2.5f;
	public float minIntensity = 0.8f;
	
	
	public void Start () {
	
	}
	
	public void Update () {
		light.intensity = Mathf.Lerp(minIntensity,maxIntensity,
			Mathf.Pow(Vector2.Angle(new Vector2(transform.forward.x, transform.forward.z),
				new Vector2(cameraTransform.forward.x, cameraTransform.forward.z)) / 180,2));
	}
}
