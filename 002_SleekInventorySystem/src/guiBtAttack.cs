/*
 * Attack button that calls the hero's att while its owning finger is held, passing the name of the
 * texture shown on textureTransform. Below initiate 24, and at 26 or 27, it stays reset and inert.
 * At 24 it resizes the control buttons once and moves initiate to 25. Input is also ignored while
 * guiBtAction.gameStop is set, the minimap flag is off, the hero is dead or stats are shown.
 */
using UnityEngine;

public class guiBtAttack : MonoBehaviour
{	
	private Texture imageNormal;
	public Texture imageOver;
	public Transform textureTransform;
	
	private hrAction hr;
	
	private GUITexture guiTextureCurrent;

	private Touch touch;	
	private Vector2 touchPositionFinger;

	private bool isHitOnGui = false;
	private bool hasTouchOnGui = false;
	private int lastFingerId = -1;

	private bool isResetPreviously = true;

	void Start ()
	{	
		hr = FindObjectOfType(typeof(hrAction)) as hrAction;
		
		guiTextureCurrent = GetComponent<GUITexture>();
		imageNormal = guiTextureCurrent.texture;
	}
	
	void OnGUI()
	{
		TouchControl();
	}
	
	void Reset ()
	{
		lastFingerId = -1;
		GetComponent<GUITexture>().texture = imageNormal;
	}
	
	void TouchControl()
	{
		if (guiBtAction.gameStop)
		{
			return;
		}
		
		if(camMinimap.miniBool == false)
		{
			return;
		}
		
		if(hr.deadBool == true)
		{
			return;
		}

		if(camStats.statsBool == true)
		{
			return;
		}

		// Resetting here drops any finger still held when the button becomes inert.
		if(SleekInventory.initiate < 24 || SleekInventory.initiate == 26 || SleekInventory.initiate == 27)
		{
			isResetPreviously =true;
			Reset();
			return;
		}
		else if(SleekInventory.initiate == 24)
		{
			Transform t = GameObject.Find("Player/Controls/BtA").transform;

			Vector3 scale;
			scale = new Vector3(0.09f, 0.09f * Screen.width / Screen.height, 1.0f);
			GameObject.Find("Player/Controls/BtC").transform.localScale = scale;
			GameObject.Find("Player/Controls/BtB").transform.localScale = scale;
			t.localScale = scale;
			// Bt0 is scaled larger than BtA, BtB and BtC. Each y value is multiplied by
			// width/height so the buttons look square.
			GameObject.Find("Player/Controls/Bt0").transform.localScale = new Vector3(0.16f, 0.16f * Screen.width / Screen.height, 1.0f);
			SleekInventory.initiate += 1;
		}
		
		int fingerCount = Input.touchCount;
		
		if (fingerCount > 0)
		{
			isResetPreviously = false;
			hasTouchOnGui = false;
			
			for (int i = 0; i < fingerCount; i++)
			{
				touch = Input.GetTouch(i);
				
				touchPositionFinger = touch.position;
				
				isHitOnGui = guiTextureCurrent.HitTest(touchPositionFinger);
				
				// The press frame only claims the finger and swaps the texture. att is first
				// called on later frames while that finger stays down.
				if (isHitOnGui && touch.phase == TouchPhase.Began && lastFingerId == -1)
				{
					lastFingerId = touch.fingerId;
					hasTouchOnGui = true;

					GetComponent<GUITexture>().texture = imageOver;
				}
				else if (isHitOnGui)
				{
					if(touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
					{
						if(lastFingerId == touch.fingerId)
						{
							hr.att(textureTransform.GetComponent<GUITexture>().texture.name);
							
							hasTouchOnGui = true;
							continue;
						}
					}
				}
				else if (!isHitOnGui)
				{
					// A held finger that slides off the button keeps attacking instead of
					// releasing it.
					if(touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
					{
						if(lastFingerId == touch.fingerId)
						{	
							hr.att(textureTransform.GetComponent<GUITexture>().texture.name);
							
							hasTouchOnGui = true;
							continue;
						}
					}
				}
				else if (isHitOnGui)
				{
					if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						if(lastFingerId == touch.fingerId)
						{
							Reset();
							isResetPreviously =true;
						}
					}
				}
				else if (!isHitOnGui)
				{
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						if(lastFingerId == touch.fingerId)
						{
							Reset();
							isResetPreviously =true;
						}
					}
				}
			}
			
			// An owning finger that has ended or been cancelled matches none of the keep branches
			// above, so it is released here.
			if(!hasTouchOnGui && !isResetPreviously)
			{
				Reset();
				isResetPreviously =true;
			}
		}
		else if (!isResetPreviously)
		{
			Reset();
			isResetPreviously = true;
		}
	}
}
