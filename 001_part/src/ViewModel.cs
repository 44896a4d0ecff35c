/*
 * Orbits this camera on a horizontal circle, looking at a center that eases toward
 * centerTransform. Mouse drags spin the orbit and move it up or down between minHeight and
 * maxHeight. Drags are ignored while a radial button is held, and a drag blocks button clicks
 * until mouse up.
 */
using UnityEngine;

public class ViewModel : MonoBehaviour {
	public Vector3 center;
	public Transform centerTransform;
	public float radius = 3.0f;
	
	float angle = 60;
	float angleSpeed;
	
	public float maxHeight = 3.0f;
	AnimationCurve heightCapCurve;
	public float minHeight = 0.5f;
	AnimationCurve lowerHeightCapCurve;
	float capRate;
	
	Vector3 moveVector;
	
	bool disableOtherClicks;
	public ButtonCircleAnimations buttonCircleAnimations;
	
	
	public void Start () {
		// With defaults 3 and 0.5, capRate is 1.75: heightCapCurve is 1 up to height 1.25 and 0 at
		// 3; lowerHeightCapCurve rises from 0 at 0.5 to 1 at 2.25.
		capRate = (maxHeight + minHeight) * 0.5f;
		heightCapCurve = new AnimationCurve(new Keyframe(minHeight,1),
			new Keyframe(maxHeight - capRate,1),
			new Keyframe(maxHeight,0));
	
		lowerHeightCapCurve = new AnimationCurve(new Keyframe(minHeight,0),
			new Keyframe(minHeight + capRate,1),
			new Keyframe(maxHeight,1));
	}
	
	public void Update () {
		if(centerTransform != null)
			center = Vector3.Lerp(center, centerTransform.position, Time.deltaTime * Vector3.Distance(center,centerTransform.position) * 0.4f);
		
		float up = heightCapCurve.Evaluate(this.transform.position.y);
		
		
		if(Input.GetMouseButton(0) && buttonCircleAnimations.CanIClick()) {
			disableOtherClicks = true;
			// Dragging down raises the camera, damped by up near the top; dragging up lowers it,
			// damped near the bottom.
			if(Input.GetAxis("Mouse Y") < 0) {
				moveVector.y -= Input.GetAxis("Mouse Y") * up;
			}
			else {
				moveVector.y -= Input.GetAxis("Mouse Y") * lowerHeightCapCurve.Evaluate(this.transform.position.y);
			}
			
			// Squaring Mouse X keeps its sign but makes fast drags spin much faster.
			angleSpeed -= Mathf.Abs(Mathf.Pow(Input.GetAxis("Mouse X"),2)) * Mathf.Sign(Input.GetAxis("Mouse X")) * 20;
		}
		
		//reset the first click so that It isn't locked during an interpoliation
		if(Input.GetMouseButtonUp(0))
			disableOtherClicks = false;
		//movement along x->z circle
		angleSpeed = Mathf.Lerp(angleSpeed,0,Time.deltaTime * 5);
		
		angle += angleSpeed * Time.deltaTime;
		
		float dist = Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(center.x, center.z));
		
		//decrease radius when at the top of the map
		float aRadius = Mathf.Lerp(radius * 0.2f,radius,up);
		// x and z come from angle and aRadius alone, so the orbit circles the world origin and
		// center only sets the look direction.
		Vector2 pt2d = new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad) * aRadius,
		Mathf.Sin(angle * Mathf.Deg2Rad) * aRadius);
		
		Vector3 position = transform.position;
		position.x = pt2d.x;
		position.z = pt2d.y;
		transform.position = position;
		
		//gradually lower speed over time
		moveVector = Vector3.Lerp(moveVector, Vector3.zero, Time.deltaTime * 5);
		
		// Above maxHeight - capRate, upward speed is damped again by 1 - up.
		if(moveVector.y > 0 && transform.position.y > maxHeight - capRate)
			moveVector.y = Mathf.Lerp(moveVector.y, 0, 1 - up);
		
		transform.Translate(moveVector * Time.deltaTime);
		
		position = transform.position;
		position.y = Mathf.Clamp(transform.position.y, minHeight, maxHeight);
		transform.position = position;
		
		transform.LookAt(center);
	}
	
	public bool CanIClick() {
		return !disableOtherClicks;
	}
}
