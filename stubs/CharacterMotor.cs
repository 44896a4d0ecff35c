// Stand-in for Unity Standard Assets' CharacterMotor (Character Controllers package): plain walking and jumping, no physics engine.
using UnityEngine;

/// <summary>
/// Moves by inputMoveDirection times speed; a jump falls back under gravity and lands exactly at
/// its starting height.
/// </summary>
public class CharacterMotor : MonoBehaviour
{
	public bool inputJump;
	public Vector3 inputMoveDirection;
	public float speed = 6f;
	public float jumpSpeed = 8f;
	public float gravity = 20f;
	public bool grounded = true;
	float verticalSpeed;
	float jumpBaseY;
	CharacterController controller;

	public void Update()
	{
		float dt = Time.deltaTime;
		Vector3 motion = inputMoveDirection * speed * dt;
		float y = transform.position.y;
		if (grounded && inputJump)
		{
			grounded = false;
			verticalSpeed = jumpSpeed;
			jumpBaseY = y;
		}
		if (!grounded)
		{
			float dy = verticalSpeed * dt;
			verticalSpeed -= gravity * dt;
			if (verticalSpeed < 0f && y + motion.y + dy <= jumpBaseY)
			{
				dy = jumpBaseY - y - motion.y;
				verticalSpeed = 0f;
				grounded = true;
			}
			motion.y += dy;
		}
		if (controller == null)
			controller = GetComponent<CharacterController>();
		if (controller != null)
			controller.Move(motion);
		else
			transform.position = transform.position + motion;
	}
}
