/*
 * Lever button that, when pressed, starts the animation on targetLever's bgLever and then clears
 * targetLever. Later presses do nothing until a lever is assigned again. A press with a lever also
 * swaps the texture on Player/Controls/BtLever/a and plays a sound when effects are on. Input is
 * ignored while the minimap flag is off, the hero is dead, stats are shown or guiBtAction.gameStop
 * is set. At SleekInventory.initiate 27 the button is resized, and the first press at that step
 * moves initiate to 28.
 */
using UnityEngine;

public class guiBtLever : MonoBehaviour
{
	private hrAction hr;

	public Transform targetLever;
	
	public AudioClip sound;
	
	private GUITexture guiTextureCurrent;

	private Touch touch;
	
	private Vector2 touchPositionFinger;

	private bool isHitOnGui = false;
	private bool hasTouchOnGui = false;
	private bgLever _leverScript;

	private int lastFingerId = -1;

	private bool isResetPreviously = true;

	void Start ()
	{
		hr = FindObjectOfType(typeof(hrAction)) as hrAction;

		guiTextureCurrent = guiTexture;
	}
	
	void OnGUI()
	{
		TouchControl();
	}
	
	/// <summary>
	/// Only clears finger ownership. This button keeps no normal texture to restore.
	/// </summary>
	void Reset ()
	{	
		lastFingerId = -1;
	}
	
	void TouchControl()
	{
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
		
		if(guiBtAction.gameStop == true)
		{
			return;
		}

		if(SleekInventory.initiate == 27)
		{
			// Runs on every OnGUI call while initiate is 27, not once. y is multiplied by
			// width/height so the button looks square.
			transform.localScale = new Vector3(0.048f, 0.048f * Screen.width / Screen.height, 1.0f);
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
				
				if (isHitOnGui && touch.phase == TouchPhase.Began && lastFingerId == -1)
				{
					// This is checked before targetLever, so the step advances even when no lever
					// is assigned.
					if(SleekInventory.initiate == 27)
					{
						SleekInventory.initiate += 1;
					}
					
					lastFingerId = touch.fingerId;
					hasTouchOnGui = true;
					
					if(targetLever != null)
					{
						GameObject.Find("Player/Controls/BtLever/a").guiTexture.texture = Resources.Load("gui/topRightLever0", typeof(Texture2D)) as Texture2D;
						
						_leverScript = targetLever.GetComponent<bgLever>();
						_leverScript.AnimationStart();

						if (PlayerPrefs.GetInt("effect") == 1)
						{
							audio.PlayOneShot(sound);
						}
						
						// Clearing the reference means each assigned lever is triggered at most
						// once.
						targetLever = null;
					}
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
