/*
 * Lays GUITexture buttons out on an ellipse, sizing and fading each by cursor distance; a press
 * cross-fades to the clip named by that button's StringHold. The last chosen clip picks the
 * visible weapon and each frame drives holster transitions or platform spin. Button presses and
 * ViewModel's camera drags block each other until the mouse is released.
 */
using UnityEngine;

public class ButtonCircleAnimations : MonoBehaviour {
	public GUITexture[] buttons;
	public float radius = 100;
	public float verticalStretch = 1.5f;
	public Vector2 offset;
	public float fullCircle = 360;
	AnimationCurve distanceCurve;
	AnimationCurve sizeCurve;
	
	bool disableOtherClicks;
	float disableFade;
	
	public Animation animationComponent;
	public string startAnimation;
	public Transform staff;
	
	public Transform dagger;
	float cursorAngle;
	
	public ViewModel viewModel;
	
	string animationName;
	
	AnimationCurve holsterCurve;
	
	public Transform platformTransform;
    

	public void Start () {
		// Alpha is 0.9 at the cursor, 0.5 at 80 pixels, 0.2 at 300 and 0 from 800 pixels away.
		distanceCurve = new AnimationCurve(new Keyframe(0, 0.9f),new Keyframe(80,0.5f),new Keyframe(300,0.2f),new Keyframe(800,0));
		sizeCurve = new AnimationCurve(new Keyframe(0, 64), new Keyframe(300,48), new Keyframe(800, 32), new Keyframe(800,16));
		
		animationComponent.Blend(startAnimation);
		
		// Over a draw clip's progress the item stays holstered (1) for the first 20%, reaches the
		// hand (0) by 50%, then stays there.
		holsterCurve = new AnimationCurve(new Keyframe(0,1),new Keyframe(0.2f,1),new Keyframe(0.5f,0),new Keyframe(1f,0));
	}
	
	public void Update () {
	
		
		cursorAngle = Mathf.Rad2Deg * Mathf.Atan2( Input.mousePosition.x - Screen.width * 0.5f - offset.x, Input.mousePosition.y - Screen.height * 0.5f - offset.y) - 90;
		
		// Fades buttons out over one second while the camera is dragging, and back in after.
		if(!viewModel.CanIClick()) {
			disableFade += Time.deltaTime;
		}
		else {
			disableFade -= Time.deltaTime;
		}
		disableFade = Mathf.Clamp01(disableFade);
		
		bool clicked = false;
		if(Input.GetMouseButtonUp(0))
			disableOtherClicks = false;
			
		for(int i = 0; i < buttons.Length; i++) {
			// The step is fullCircle over Length - 1, so the first and last buttons are fullCircle
			// apart; e.g. 5 buttons with 180 sit 45 degrees apart.
			float iAngle = - i * (fullCircle / (buttons.Length - 1));
			Rect inset = buttons[i].pixelInset;
			inset.x = Mathf.Cos( Mathf.Deg2Rad * -i * (fullCircle / (buttons.Length - 1))) * radius + offset.x;
			inset.y = Mathf.Sin( Mathf.Deg2Rad * -i * (fullCircle / (buttons.Length - 1))) * radius * verticalStretch + offset.y;
			buttons[i].pixelInset = inset;
			
			float cursorDistance = Vector2.Distance(new Vector2  (Input.mousePosition.x, Input.mousePosition.y), 
				new Vector2(Screen.width * buttons[i].transform.position.x + buttons[i].pixelInset.x + buttons[i].pixelInset.width * 0.5f,Screen.height * buttons[i].transform.position.y + buttons[i].pixelInset.y + buttons[i].pixelInset.height * 0.5f));
			
			inset = buttons[i].pixelInset;
			inset.width = sizeCurve.Evaluate(cursorDistance);
			inset.height = sizeCurve.Evaluate(cursorDistance);
			buttons[i].pixelInset = inset;
			// clicked allows one pressed button per frame; it shrinks to 80% while held, and
			// disableOtherClicks blocks camera drags until mouse up.
			if(!clicked && viewModel.CanIClick() && Input.GetMouseButton(0) && buttons[i].HitTest(Input.mousePosition)) {
				inset = buttons[i].pixelInset;
				inset.width *= 0.8f;
				inset.height *= 0.8f;
				buttons[i].pixelInset = inset;
				clicked = true;
				disableOtherClicks = true;
				// Each button must carry a StringHold whose setString names a clip on
				// animationComponent.
				animationName = (buttons[i].GetComponent(typeof(StringHold)) as StringHold).setString;
				animationComponent.CrossFade(animationName);
				
				// Dagger clips show only the dagger, staff clips only the staff, any other clip
				// hides both.
				switch(animationName) {
					case "Dagger Stance":
					case "Dagger Strike 1":
					case "Dagger Strike 2":
					case "Dagger Strike 3":
					case "Dagger Strike 4":
					case "Draw Dagger":
						dagger.renderer.enabled = true;
						staff.renderer.enabled = false;
						break;
					
					case "Staff Stance":
					case "Staff Spell Circle":
					case "Staff Spell Forward":
					case "Staff Spell Ground":
					case "Staff Spell Upwards":
					case "Staff Swing":
					case "Draw Staff":
						dagger.renderer.enabled = false;
						staff.renderer.enabled = true;
						break;
					default:
						dagger.renderer.enabled = false;
						staff.renderer.enabled = false;
						break;
				}
			}
			
			float buttonAlpha = distanceCurve.Evaluate(cursorDistance);
			
			buttons[i].color = new Color(Mathf.Pow(buttonAlpha,1.1f),Mathf.Pow(buttonAlpha,1.1f),Mathf.Pow(buttonAlpha,0.95f),buttonAlpha * (1 - disableFade));
		}
		
		HolsterItem staffItem = staff.GetComponent(typeof(HolsterItem)) as HolsterItem;
		HolsterItem daggerItem = dagger.GetComponent(typeof(HolsterItem)) as HolsterItem;
		
		switch(animationName) {
			case "Draw Dagger":
				// Dropping the floor keeps this loop's progress, e.g. normalizedTime 2.3 evaluates
				// at 0.3, partway from holster to hand.
				daggerItem.transition = holsterCurve.Evaluate(
				animationComponent["Draw Dagger"].normalizedTime - Mathf.Floor(animationComponent["Draw Dagger"].normalizedTime));
				break;
			case "Draw Staff":
				staffItem.transition = holsterCurve.Evaluate(
				animationComponent["Draw Staff"].normalizedTime - Mathf.Floor(animationComponent["Draw Staff"].normalizedTime));
				break;
			case "Spin Left":
			case "Crouch Spin Left":
				// Spins the platform 90 degrees per second about local Z while this clip stays
				// chosen.
				platformTransform.Rotate(new Vector3 (0.0f,0.0f,90.0f) * Time.deltaTime);
				break;
			case "Spin Right":
			case "Crouch Spin Right":
				platformTransform.Rotate(new Vector3 (0.0f,0.0f,-90.0f) * Time.deltaTime);
				break;
			default:
				// Spin clips leave transitions as they were; other clips put both items at 0, the
				// hand pose.
				daggerItem.transition = 0;
				staffItem.transition = 0;
				break;
		}
		
		
	}
	
	public bool CanIClick() {
		return !disableOtherClicks;
	}
}
