/*
 * Touch button that puts the game into a stopped state. A fresh press plays a sound if effects are
 * on, calls the hero's att with "0", turns the joystick, and calls GameStop(true). GameStop(true)
 * pulls the camera in and forwards GameStop to the inventory. At initiate 11 or 20 it also
 * advances SleekInventory counters. GameStop(false) restores the default camera and the normal
 * texture. TouchControl runs from OnGUI, so it can run more than once per frame.
 */
using UnityEngine;

public class guiBtAction : MonoBehaviour
{
	private Texture imageNormal;
	public Texture imageOver;
	
	public AudioClip sound;

	private camAction cam;
	private hrAction hr;
	/// <summary>
	/// Static, so it is shared by every instance. guiBtAttack, guiBtCompass and guiBtLever read it
	/// and ignore touches while it is set.
	/// </summary>
	public static bool gameStop;
	
	private GUITexture guiTextureCurrent;

	private Touch touch;
	
	private Vector2 touchPositionFinger;

	private bool isHitOnGui = false;
	private bool hasTouchOnGui = false;
	/// <summary>
	/// Holds the id of the finger that pressed the button, or -1 when no finger does. Only that
	/// finger can keep or release the button.
	/// </summary>
	private int lastFingerId = -1;
	
	private bool isResetPreviously = true;	
	private guiJoystick joy;

	void Start ()
	{	
		hr = FindObjectOfType(typeof(hrAction)) as hrAction;
		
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
		// Input is ignored while miniBool is false, the hero is dead, stats are shown, or initiate
		// is 13–19 or 22–26.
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
		
		if(SleekInventory.initiate == 11)
		{
			// The y scale is multiplied by width/height so the button looks square. On a 1920x1080
			// screen y becomes 0.054 × 1920 / 1080 = 0.096.
			transform.localScale = new Vector3(0.054f, 0.054f * Screen.width / Screen.height, 1.0f);
		}
		else if(SleekInventory.initiate > 12 && SleekInventory.initiate < 20)
		{
			return;
		}
		else if(SleekInventory.initiate > 21 && SleekInventory.initiate < 27)
		{
			return;
		}
		
		if (gameStop)
		{
			return;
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
				
				// A press counts only when a touch begins on the button while no finger owns it.
				// Sliding onto the button later does not press it.
				if (isHitOnGui && touch.phase == TouchPhase.Began && lastFingerId == -1)
				{	
					if (PlayerPrefs.GetInt("effect") == 1)
					{
						audio.PlayOneShot(sound);
					}
					
					lastFingerId = touch.fingerId;
					hasTouchOnGui = true;

					hr.att("0");
					
					joy = FindObjectOfType(typeof(guiJoystick)) as guiJoystick;
					joy.joyAngle = 180;
					
					GameStop(true);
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
			
			// If no touch this frame kept the button, it is released once. isResetPreviously stops
			// Reset from running again on later frames.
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
	
	public void GameStop(bool stop)
	{
		if(stop)
		{
			gameStop = true;

			cam = FindObjectOfType(typeof(camAction)) as camAction;
			
			if(SleekInventory.initiate == 11)
			{
				// At initiate 11 or 20, both initiate and mouseTalk go up by one, so the special
				// camera for that step is applied once.
				cam.distance = 2.49f;
				cam.offset = 0.38f;
				cam.height = 1.0f;
				SleekInventory.mouseTalk += 1;
				SleekInventory.initiate += 1;
			}
			else if(SleekInventory.initiate == 20)
			{
				cam.offset = 0.61f;
				cam.distance = 2.0f;
				cam.height = 1.48f;
				SleekInventory.mouseTalk += 1;
				SleekInventory.initiate += 1;
			}
			else
			{
				cam.offset = 0.61f;
				cam.distance = 2.0f;
				cam.height = 1.48f;
				cam.actAngle = 2;
			}
			
			GameObject.Find("Player/Inventory").SendMessage("GameStop", true);
			guiTexture.texture = imageOver;			
		}
		else
		{
			gameStop = false;
			
			cam.distance = 5.0f;
			cam.height = 2.5f;
			cam.offset = 0.1f;
			cam.actAngle = 1;
			guiTexture.texture = imageNormal;
		}
	}
}
