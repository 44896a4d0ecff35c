/*
 * Turns a touch in the left part of the screen into a virtual thumbstick. The first finger to land
 * in the allowed rect claims the stick, and the thumb area moves under it when isDynamicLocation
 * is set. Later movement of that finger sets outputAngleRad, joyAngle and outputForce. Losing the
 * finger, leaving the rect or going inactive runs Reset, which zeroes the outputs, slides the knob
 * back and fades the textures out. Update first gates all of this on hrMouse.mouseInt and the
 * static SleekInventory.initiate value.
 */
using UnityEngine;
using System.Collections;

public class guiJoystick : MonoBehaviour {

    public GUITexture guiThumbArea;
    public GUITexture guiThumbFinger;
    private Transform transformThumbArea;
    private Transform transformThumbFinger;

    public Vector2 touchOffsetRatio = new Vector2(0, 0);
    private Vector2 touchOffset;

    /// <summary>
    /// Allowed touch region as fractions of the screen: the left half, from the bottom up to 99% of
    /// the height.
    /// </summary>
    private Rect areaAvailableRatio = new Rect(0, 0, 0.5f, 0.99f);
    private Rect areaAvailable;

    public bool isActive = true;
    public bool isDynamicLocation = true;

    public bool isThumbAreaAlwaysVisible;
    public bool isThumbFingerAlwaysVisible;

    public float timeFadeInThumbArea = 0.4f;
    public float timeFadeOutThumbArea = 0.4f;
    public float timeFadeInThumbFinger = 0.4f;
    public float timeFadeOutThumbFinger = 0.4f;
    public float timeReturnBackOrigin = 0.2f;

    [Range(0, 1)]
    public float radiusThumbAreaRatio;
    private float radiusThumbArea;

    /// <summary>
    /// Pixel centre the knob is measured from; set in Start and moved by showThumbArea.
    /// </summary>
    private Vector2 positionInitialThumbArea;

    //Output values.
    public float outputAngleRad;
    /// <summary>
    /// outputAngleRad in degrees. Reset zeroes outputAngleRad but leaves this value unchanged.
    /// </summary>
    public float joyAngle;

    /// <summary>
    /// 0 at the centre and 1 at or beyond radiusThumbArea, growing with the square of the distance.
    /// </summary>
    public float outputForce;

    //Alpha color
    private float alphaInitialThumbArea;
    private float alphaInitialThumbFinger;

    /// <summary>
    /// fingerId that owns the stick, or -1 while no finger has claimed it.
    /// </summary>
    private int lastFingerId = -1;
	
	
    private hrMouse _mouse;
    private Touch touch;
    private Vector2 touchPositionFinger;
    private bool isHitOnRect = false;
    private bool hasTouchOnButton = false;
    /// <summary>
    /// Stops Reset from being started again on every idle frame; cleared as soon as any touch is
    /// seen.
    /// </summary>
    public bool isResetPreviously = true;

    /// <summary>
    /// The y scale is multiplied by width/height so both textures come out square in pixels.
    /// Example on 1920x1080: the area is 422.4 px on each side, the knob 192 px, and the allowed
    /// rect is 0,0,960,1069.2.
    /// </summary>
    void Start()
    {
        _mouse = FindObjectOfType(typeof(hrMouse)) as hrMouse;
        transform.localScale = Vector3.zero;
        this.alphaInitialThumbArea = guiThumbArea.color.a;
        this.alphaInitialThumbFinger = guiThumbFinger.color.a;
        guiThumbArea.transform.localScale = new Vector3(0.22f, 0.22f * Screen.width / Screen.height, 1);
        guiThumbFinger.transform.localScale = new Vector3(0.1f, 0.1f * Screen.width / Screen.height, 1);
        transformThumbArea = guiThumbArea.transform;
        transformThumbFinger = guiThumbFinger.transform;
        this.areaAvailable.x = this.areaAvailableRatio.x * Screen.width;
        this.areaAvailable.y = this.areaAvailableRatio.y * Screen.height;
        this.areaAvailable.width = this.areaAvailableRatio.width * Screen.width;
        this.areaAvailable.height = this.areaAvailableRatio.height * Screen.height;

        this.touchOffset = new Vector2(this.touchOffsetRatio.x * Screen.width, this.touchOffsetRatio.y * Screen.height);

        // With the default ratio of 0, the fallback is 0.22 * 1920 * 0.4 = 168.96 px, which is 0.8
        // of the area's half width.
        this.radiusThumbArea = this.radiusThumbAreaRatio * Screen.width;
        if (this.radiusThumbArea <= 0)
        {
            this.radiusThumbArea = this.transformThumbArea.localScale.x * Screen.width * 0.4f;
        }

        // Converts the area's viewport position into pixels so it matches the touch coordinates.
        this.positionInitialThumbArea = new Vector2(this.transformThumbArea.position.x * Screen.width, this.transformThumbArea.position.y * Screen.height);

        if (!this.isThumbAreaAlwaysVisible)
        {
            this.guiThumbArea.color = new Color(1, 1, 1, 0);
        }

        if (!this.isThumbFingerAlwaysVisible)
        {
            this.guiThumbFinger.color = new Color(1, 1, 1, 0);
        }
    }

    /// <summary>
    /// Runs whenever control is lost. Each call starts new return and fade-out coroutines, which
    /// run alongside any fade-in still in progress.
    /// </summary>
    void Reset()
    {
        this.StartCoroutine(this.ReturnBackThumbFingerToOrigin(this.timeReturnBackOrigin));

        this.outputForce = 0;
        this.outputAngleRad = 0;

        this.lastFingerId = -1;

        if (!this.isThumbAreaAlwaysVisible)
        {
            this.StartCoroutine(this.FadeOutCoroutine(this.guiThumbArea, this.timeFadeOutThumbArea, 0));
        }

        if (!this.isThumbFingerAlwaysVisible)
        {
            this.StartCoroutine(this.FadeOutCoroutine(this.guiThumbFinger, this.timeFadeOutThumbFinger, 0));
        }
    }

    /// <summary>
    /// Moves the knob's pixelInset linearly back to 0,0, the offset it has when it sits at the
    /// area's position. The percent is clamped, so the last step lands exactly on 0.
    /// </summary>
    IEnumerator ReturnBackThumbFingerToOrigin(float timeToReturnBack)
    {
        float initialPositionX = this.guiThumbFinger.pixelInset.x;
        float initialPositionY = this.guiThumbFinger.pixelInset.y;
        float time = 0;

        while (time <= timeToReturnBack)
        {
            time += Time.deltaTime;
            float timePercent = Mathf.Clamp(time / timeToReturnBack, 0, 1);
            this.guiThumbFinger.pixelInset = new Rect(initialPositionX + ((0 - initialPositionX) * timePercent), initialPositionY + ((0 - initialPositionY) * timePercent), this.guiThumbFinger.pixelInset.width, this.guiThumbFinger.pixelInset.height);
            yield return 0;
        }
    }

    /// <summary>
    /// Converts the touch pixel into viewport coordinates and moves the area and the knob there.
    /// The outputs stay zero until showThumbFinger runs on a later frame.
    /// </summary>
    void showThumbArea(Vector2 centerPositionThumbArea)
    {
        float x = centerPositionThumbArea.x / Screen.width;
        float y = centerPositionThumbArea.y / Screen.height;

        this.transformThumbArea.position = new Vector3(x, y, 0);
        this.transformThumbFinger.position = new Vector3(x, y, 0);

        this.positionInitialThumbArea = centerPositionThumbArea;
    }

    void showThumbFinger(Vector2 touchPositionFinger)
    {
        float distance = Vector2.Distance(touchPositionFinger, this.positionInitialThumbArea);

        // dx is passed first, so the angle is measured from straight up toward the right: 0 is up,
        // π/2 right, -π/2 left, ±π down.
        outputAngleRad = Mathf.Atan2((touchPositionFinger.x - this.positionInitialThumbArea.x), (touchPositionFinger.y - this.positionInitialThumbArea.y));
        joyAngle = outputAngleRad * Mathf.Rad2Deg;

        if (distance <= this.radiusThumbArea)
        {
            // Example with radius 168.96: a touch 84.48 px away gives a force of 0.25, and the
            // knob follows the finger exactly.
            outputForce = Mathf.Pow(distance, 2) / Mathf.Pow(this.radiusThumbArea, 2);
            this.guiThumbFinger.pixelInset = new Rect(touchPositionFinger.x - this.positionInitialThumbArea.x, touchPositionFinger.y - this.positionInitialThumbArea.y, this.guiThumbFinger.pixelInset.width, this.guiThumbFinger.pixelInset.height);
        }
        else
        {
            outputForce = 1;
            // Past the radius the knob is pinned to the circle in the touch direction; sin and cos
            // match the swapped atan2. Example: dx 300, dy 0 gives angle π/2 and inset 168.96, 0.
            this.guiThumbFinger.pixelInset = new Rect(this.radiusThumbArea * Mathf.Sin(outputAngleRad), this.radiusThumbArea * Mathf.Cos(outputAngleRad), this.guiThumbFinger.pixelInset.width, this.guiThumbFinger.pixelInset.height);
        }
    }

    /// <summary>
    /// Blends alpha from its current value to the target. The percent is unclamped, so the final
    /// line snaps to the exact target. RGB is forced to white, which drops any tint.
    /// </summary>
    IEnumerator FadeInCoroutine(GUITexture guiTextureForFadeIn, float timeFadeIn, float alphaAfterFadeIn)
    {
        float alphaInitial = guiTextureForFadeIn.color.a;
        float time = 0;

        while (time <= timeFadeIn)
        {
            time += Time.deltaTime;
            float timePercent = time / timeFadeIn;
            guiTextureForFadeIn.color = new Color(1, 1, 1, alphaInitial + ((alphaAfterFadeIn - alphaInitial) * timePercent));
            yield return new WaitForSeconds(0.001f);
        }
        guiTextureForFadeIn.color = new Color(1, 1, 1, alphaAfterFadeIn);
    }

    /// <summary>
    /// Same as FadeInCoroutine, but steps from the current alpha down to the target.
    /// </summary>
    IEnumerator FadeOutCoroutine(GUITexture guiTextureForFadeOut, float timeFadeOut, float alphaAfterFadeOut)
    {
        float alphaInitial = guiTextureForFadeOut.color.a;
        float time = 0;

        while (time <= timeFadeOut)
        {
            time += Time.deltaTime;
            float timePercent = time / timeFadeOut;
            guiTextureForFadeOut.color = new Color(1, 1, 1, alphaInitial - ((alphaInitial - alphaAfterFadeOut) * timePercent));
            yield return 0;
        }
        guiTextureForFadeOut.color = new Color(1, 1, 1, alphaAfterFadeOut);
    }

    void Update()
    {
        // Any non-zero mouseInt suspends the joystick completely, without a reset.
        if (_mouse.mouseInt > 0 || _mouse.mouseInt < 0) return;
		// initiate values 1 to 15, 18 and 100 hide the stick and reset it every frame. A value of
		// 27 shows the stick but still resets it and skips input.
		if(SleekInventory.initiate > 0 && SleekInventory.initiate < 16 ||
			SleekInventory.initiate == 18 || SleekInventory.initiate == 100){
			transform.localScale = Vector3.zero;
			isResetPreviously = true;
            Reset();
			return;
		}
		else if (SleekInventory.initiate == 27) {
            transform.localScale = new Vector3(1, 1, 1);
            isResetPreviously = true;
            Reset();
            return;
        }
        // 16 shows the stick and advances to 17. 19 advances to 20 and increments mouseTalk. Both
        // fall through to touch handling in the same frame, while 20 to 25 skip input without a
        // reset.
        if (SleekInventory.initiate == 16) {
            transform.localScale = new Vector3(1, 1, 1);
            SleekInventory.initiate++;
        }
		else if(SleekInventory.initiate == 19){
			SleekInventory.initiate++;
			SleekInventory.mouseTalk++;
		}
		else if(SleekInventory.initiate > 19 && SleekInventory.initiate < 26){
			return;
		}
        if(isActive){
            TouchControlForJoystick();
        }
		else{
            // While inactive, Reset runs once, and isResetPreviously then prevents repeats.
            if(!isResetPreviously)
            {
                this.Reset();
                this.isResetPreviously = true;
            }
            else 
            {
            }
		}
    }

    void TouchControlForJoystick()
    {
        int touchCount = Input.touchCount;

        if(touchCount > 0)
        {
            this.isResetPreviously = false;
            hasTouchOnButton = false;

            for (int i = 0; i < touchCount; i++)
            {
                touch = Input.GetTouch(i);
                // The offset shifts the position used for drawing and output, while the hit test
                // uses the raw touch position.
                touchPositionFinger = touch.position - touchOffset;
                isHitOnRect = areaAvailable.Contains(touch.position);

                // Touch phase is not checked. A lifted finger still appears in this frame and is
                // released on the next frame, once it is gone.
                if (isHitOnRect && lastFingerId == -1)
                {
                    hasTouchOnButton = true;
                    lastFingerId = touch.fingerId;
                    if (!this.isThumbAreaAlwaysVisible) this.StartCoroutine(this.FadeInCoroutine(this.guiThumbArea, this.timeFadeInThumbArea, this.alphaInitialThumbArea));
                    if (!this.isThumbFingerAlwaysVisible) this.StartCoroutine(this.FadeInCoroutine(this.guiThumbFinger, this.timeFadeInThumbFinger, this.alphaInitialThumbFinger));

                    // In dynamic mode the area jumps under the finger, so the force starts at 0.
                    // In fixed mode the output is measured from the area's existing place
                    // immediately.
                    if (this.isDynamicLocation)
                    {
                        this.showThumbArea(touchPositionFinger);
                    }
                    else
                    {
                        this.showThumbFinger(touchPositionFinger);
                    }
                }
                else if (isHitOnRect && lastFingerId == touch.fingerId)
                {
                    hasTouchOnButton = true;
                    showThumbFinger(touchPositionFinger);
                }
                else if (lastFingerId == touch.fingerId)
                {
                    // The owning finger left the rect. Reset frees lastFingerId, so a later touch
                    // in this same loop may claim the stick.
                    this.Reset();
                    this.isResetPreviously = true;
                }
                else
                {
                }
            }
			// True when no touch claimed or kept the stick this frame, for example when every
			// touch is outside the rect. Reset then runs on every such frame.
			if(!hasTouchOnButton){
				this.Reset();
                this.isResetPreviously = true;
			}
			else{
			}
        }
        else
        {
            // With no touches, Reset runs once after the last finger lifts.
            if(!this.isResetPreviously)
            {
                this.Reset();
                this.isResetPreviously = true;
            }
            else 
            {
            }
        }
    }
}
