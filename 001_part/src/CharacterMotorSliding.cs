/*
 * Holds the sliding settings, with defaults set in the constructor.
 */
using System;

[Serializable]
public class CharacterMotorSliding
{
	public CharacterMotorSliding()
	{
		this.enabled = true;
		this.slidingSpeed = 15;
		this.sidewaysControl = 1;
		// Going by the notes below, 0.4 lets the player push sliding between 60% and 140% of
		// slidingSpeed.
		this.speedControl = 0.4f;
	}

	public bool enabled;
	// How fast does the character slide on steep surfaces?
	public float slidingSpeed;
	// How much can the player control the sliding direction?
	// If the value is 0.5 the player can slide sideways with half the speed of the downwards sliding speed.
	public float sidewaysControl;
	// How much can the player influence the sliding speed?
	// If the value is 0.5 the player can speed the sliding up to 150% or slow it down to 50%.
	public float speedControl;
}
