/*
 * Compass button that reacts to a fresh press. It plays a sound if effects are on, sets the camera
 * to distance 5, height 2.5 and offset 0, and calls the camera's Angle method. It ignores input
 * while guiBtAction.gameStop is set, the minimap flag is off or stats are shown. At
 * SleekInventory.initiate 29 it resizes itself, enables the map camera and moves initiate to 30,
 * so that step runs once.
 */
using UnityEngine;

public class guiBtCompass : MonoBehaviour
{	
	private Texture imageNormal;
	public Texture imageOver;

	/// <summary>
	/// Assigned in the inspector, since Start does not look it up. It must be set before the first
	/// press.
	/// </summary>
	public camAction cam;
	public AudioClip sound;

	private GUITexture guiTextureCurrent;

	private Touch touch;
	
	private Vector2 touchPositionFinger;

	private bool isHitOnGui = false;
	private bool hasTouchOnGui = false;
	private int lastFingerId = -1;
	private bool isResetPreviously = true;

	void Start ()
	{	
		guiTextureCurrent = guiTexture;
		imageNormal = guiTextureCurrent.texture;
	}
	
	void OnGUI()
	{
		TouchControl();
	}
	
	void Reset ()
	{
		lastFingerId = -1;
		guiTexture.texture = imageNormal;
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

		if(camStats.statsBool == true)
		{
			return;
		}
		
		if(SleekInventory.initiate == 29)
		{
			transform.localScale = new Vector3(0.054f, 0.054f * Screen.width / Screen.height, 1.0f);
			GameObject.Find("Player/MapCamera").transform.camera.enabled = true;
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
				
				// A touch counts as a press only when it begins on the button and no finger
				// already owns it.
				if (isHitOnGui && touch.phase == TouchPhase.Began && lastFingerId == -1)
				{
					if (PlayerPrefs.GetInt("effect") == 1)
					{
						audio.PlayOneShot(sound);
					}
					
					lastFingerId = touch.fingerId;
					hasTouchOnGui = true;

					cam.distance = 5.0f;
					cam.height = 2.5f;
					cam.offset = 0.0f;
					cam.Angle();
					
					guiTexture.texture = imageOver;
				}
				else
				{
					if (isHitOnGui)
					{
						if(touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
						{
							if(lastFingerId == touch.fingerId)
							{
								hasTouchOnGui = true;
								continue;
							}
						}
					}
					
					// Sliding the owning finger off the button releases it and restores the normal
					// texture.
					if (!isHitOnGui)
					{
						if(touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
						{
							if(lastFingerId == touch.fingerId)
							{
								Reset();

								isResetPreviously =true;
								continue;
							}
						}
					}
					
					if (isHitOnGui)
					{
						if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
						{
							if(lastFingerId == touch.fingerId)
							{
								Reset();

								isResetPreviously =true;
								continue;
							}
						}
					}
					
					if (!isHitOnGui)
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
			}
			
			// If the owning finger did not keep the button this frame, it is released once.
			if(!hasTouchOnGui && !isResetPreviously)
			{
				Reset();
				isResetPreviously =true;
			}
			
		}
		else if (!isResetPreviously)
		{
			// With no touches at all the button is released once. isResetPreviously prevents
			// repeated resets on later empty frames.
			Reset();
			isResetPreviously = true;
		}
	}
}
