/*
 * Drives a touch joystick that turns the camera. Start converts the screen-ratio settings to
 * pixels once, so later screen size changes are not picked up. Each Update, the first touch that
 * lands inside the active rectangle claims the stick and re-centres the thumb graphics on it.
 * Later frames of that same finger produce an angle and force. While the finger is far enough out,
 * it pushes a horizontal offset into camAction.currentAngle; otherwise, or when the finger lifts,
 * that angle is folded into currentRot. Losing the finger clears the claim so the next touch can
 * take it.
 */
using UnityEngine;

public class guiJoystickCam : MonoBehaviour
{
	public bool isActive = true;
	public Transform camTransform;
	public Transform transformThumbArea;
	public Transform transformThumbFinger;
	public Vector2 touchOffsetRatio = new Vector2(0, 0);
	/// <summary>
	/// Fractions of the screen; the default covers the right half and the lower 80% of the screen
	/// in touch coordinates, whose origin is bottom-left.
	/// </summary>
	public Rect areaAvailableRatio = new Rect(0.5f, 0, 0.5f, 0.8f);
	private Vector2 touchOffset;
	private Rect areaAvailable;
	public float radiusThumbAreaRatio;
	private float radiusThumbArea;
	public Vector2 positionInitialThumbArea;
	public float outputAngleRad;
	public float joyAngle;
	public float outputForce;
	/// <summary>
	/// -1 means no finger owns the stick; any other value is the fingerId being followed.
	/// </summary>
	private int lastFingerId = -1;
	private Touch touch;
	public Vector2 touchPositionFinger;
	private bool isHitOnRect;
	private bool hasTouchOnButton;
	public bool isResetPreviously = true;
	
	void Start ()
	{
		this.areaAvailable.x = this.areaAvailableRatio.x * Screen.width;
		this.areaAvailable.y = this.areaAvailableRatio.y * Screen.height;
		this.areaAvailable.width = this.areaAvailableRatio.width * Screen.width;
		this.areaAvailable.height = this.areaAvailableRatio.height * Screen.height;
		this.touchOffset = new Vector2(this.touchOffsetRatio.x * Screen.width, this.touchOffsetRatio.y * Screen.height);
		this.radiusThumbArea = this.radiusThumbAreaRatio * Screen.width;
		if (this.radiusThumbArea <= 0) {
			// Fallback when no radius ratio is set: 40% of the thumb area's x scale, in screen
			// widths.
			this.radiusThumbArea = this.transformThumbArea.localScale.x * Screen.width * 0.4f;
		}
		// The transform position is treated as a 0..1 screen fraction; showThumbArea divides by
		// the screen size the same way to go back.
		this.positionInitialThumbArea = new Vector2(this.transformThumbArea.position.x * Screen.width, this.transformThumbArea.position.y * Screen.height);
	}

	private void Reset()
	{
		this.lastFingerId = -1;
	}

	private void showThumbArea(Vector2 centerPositionThumbArea)
	{
		float centerPositionThumbAreaXWorld = centerPositionThumbArea.x / Screen.width;
		float centerPositionThumbAreaYWorld = centerPositionThumbArea.y / Screen.height;
		this.transformThumbArea.position = new Vector3(centerPositionThumbAreaXWorld, centerPositionThumbAreaYWorld, 0);
		this.transformThumbFinger.position = new Vector3(centerPositionThumbAreaXWorld, centerPositionThumbAreaYWorld, 0);
		this.positionInitialThumbArea = centerPositionThumbArea;
	}

	private void showThumbFinger(Vector2 touchPositionFinger)
	{
		//distToCenter
		float distToCenter = Vector2.Distance(touchPositionFinger, this.positionInitialThumbArea);
		// Atan2 is given (dx, dy), so 0 points straight up and the angle grows clockwise toward
		// +x.
		this.outputAngleRad = Mathf.Atan2(touchPositionFinger.x - this.positionInitialThumbArea.x, touchPositionFinger.y - this.positionInitialThumbArea.y);
		// 57.29578 is 180/π, converting radians to degrees.
		this.joyAngle = this.outputAngleRad * 57.29578f;
		if (distToCenter <= this.radiusThumbArea) {
			// Force grows with the square of the distance, so a finger at half the radius gives
			// 0.25 and one on the rim gives 1.
			this.outputForce = distToCenter * distToCenter / (this.radiusThumbArea * this.radiusThumbArea);
		} else {
			this.outputForce = 1;
		}
	}

	void Update ()
	{
		if (this.isActive) {
			this.TouchControlForJoystick();
		} else if (this.isResetPreviously == false) {
			Reset();
			this.isResetPreviously = true;
		}
	}

	private void TouchControlForJoystick()
	{
		if (guiBtAction.gameStop) {
			return;
		}
		// Stays idle until the inventory's initiate counter reaches 17.
		if(SleekInventory.initiate < 17)
		{
			return;
		}
		int touchCount = Input.touchCount;
		if (touchCount > 0) {
			this.isResetPreviously = false;
			this.hasTouchOnButton = false;
			// Iterate through all the touches to find a touch on the button.
			for (int i = 0; i < touchCount; i++) {
				touch = Input.GetTouch(i);
				touchPositionFinger = touch.position - this.touchOffset;
				// The hit test uses the raw touch position, while the joystick maths uses the
				// position minus touchOffset.
				this.isHitOnRect = this.areaAvailable.Contains(touch.position);
				if (this.isHitOnRect) {
					// Check if there a touch has not been already started on the button.
					if (this.lastFingerId == -1) {
						this.hasTouchOnButton = true;
						// Take the finger id to follow the touch fading or moving.
						this.lastFingerId = touch.fingerId;
						// On the claiming frame the stick is only re-centred on the finger, so no
						// force or camera change is produced until the next frame.
						this.showThumbArea(touchPositionFinger);
					} else if (this.lastFingerId == touch.fingerId) {
						this.hasTouchOnButton = true;
						this.showThumbFinger(touchPositionFinger);
						// Force above 0.25 means the finger is past half the radius. With a width
						// of 1000 and a 100 px horizontal offset, currentAngle becomes 100 ×
						// 0.0003 × 1000 = 30.
						if (this.outputForce > 0.25f) {
							((camAction)FindObjectOfType(typeof(camAction))).currentAngle =  ((this.touchPositionFinger.x - this.positionInitialThumbArea.x) * 0.0003f * Screen.width);
						} else {
							((camAction)FindObjectOfType(typeof(camAction))).currentRot = ((camAction)FindObjectOfType(typeof(camAction))).currentRot + ((camAction)FindObjectOfType(typeof(camAction))).currentAngle;
							((camAction)FindObjectOfType(typeof(camAction))).currentAngle = 0;
						}
						// Check if the touch has been cancelled or has ended.
						if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
						{
							((camAction)FindObjectOfType(typeof(camAction))).currentRot = ((camAction)FindObjectOfType(typeof(camAction))).currentRot + ((camAction)FindObjectOfType(typeof(camAction))).currentAngle;
							((camAction)FindObjectOfType(typeof(camAction))).currentAngle = 0;
							this.Reset();
							this.isResetPreviously = true;
						}
					}
				}
			}
			// If no touch this frame was the tracked finger inside the area, the claim is dropped
			// so a new touch can start the stick.
			if (this.hasTouchOnButton == false) {
				this.Reset();
				this.isResetPreviously = true;
			}
			// If there are not touch, stop the effect of the button.
		} else if (this.isResetPreviously == false) {
			this.Reset();
			this.isResetPreviously = true;
		}
	}
}
