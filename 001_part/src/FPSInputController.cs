/*
 * Turns axis input into a move direction and jump flag for the CharacterMotor on the same object
 * each frame. The input is rotated by the object's facing, so forward means the way it looks.
 * Awake caches the motor.
 */
using System;
using UnityEngine;

// Require a character motor to be attached to the same game object
[RequireComponent(typeof(CharacterMotor))]
[Serializable]
[AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputController : MonoBehaviour
{
	private CharacterMotor motor;
	
	public virtual void Awake()
	{
		motor = (CharacterMotor)GetComponent(typeof(CharacterMotor));
	}
	
	public virtual void Update()
	{
		// Get the input vector from kayboard or analog stick
		Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		
		// A stick at length 0.5 gives a vector of length 0.25 after the squaring below, while
		// diagonal keys (about 1.41) clamp to 1.
		if (directionVector != Vector3.zero)
		{
			// Get the length of the directon vector and then normalize it
			// Dividing by the length is cheaper than normalizing when we already have the length anyway
			float directionLength = directionVector.magnitude;
			directionVector = directionVector / directionLength;
			
			// Make sure the length is no bigger than 1
			directionLength = Mathf.Min(1, directionLength);
			
			// Make the input vector more sensitive towards the extremes and less sensitive in the middle
			// This makes it easier to control slow speeds when using analog sticks
			directionLength = directionLength * directionLength;
			
			// Multiply the normalized direction vector by the modified length
			directionVector = directionVector * directionLength; 
		}
		
		// Apply the direction to the CharacterMotor
		motor.inputMoveDirection = transform.rotation * directionVector;
		// GetButton stays true for as long as the button is held, not only on the frame it is
		// pressed.
		motor.inputJump = Input.GetButton("Jump");
	}
}
