/*
 * A follow camera for the hero. Start picks one of two fixed positions from PlayerPrefs "start"
 * and limits layers 0, 8 and 10 to a 45-unit cull distance. Update handles the main-menu pose and
 * the intro slide, then turns the camera's yaw according to actAngle, which other code sets; modes
 * 1–3 reset it to 0 when done and 4–5 snap at once. Once SleekInventory.menuInt reaches 2,
 * LateUpdate places the camera distance units behind the target along currentRot + currentAngle at
 * a smoothed height and aims it at the target.
 */
using UnityEngine;

public class camAction : MonoBehaviour
{
	public Transform target;
	public Transform symmetry;
	public float distance = 10.0f;
	public float height = 5.5f;
	public float heightDamping = 2.0f;
	/// <summary>
	/// 0 means idle; 1 turns by joysetAngle, 2 and 3 turn toward symmetry's yaw, 4 snaps to 0° and
	/// 5 snaps to 90°.
	/// </summary>
	public int actAngle = 0;
	public float currentAngle;
	public float currentRot;
	public float setAngle = 0f;
	public float joygetAngle = 0f;
	public float joysetAngle = 0f;
	public guiJoystickCam _joyCam;
	private float Speed = 200.0f;
	private bool plusBool = false;
	public float offset = 0f;
	private float StartCount = 0f;
	private guiJoystick joy;
	
	void Start()
	{
		_joyCam = FindObjectOfType(typeof(guiJoystickCam)) as guiJoystickCam;
		if(PlayerPrefs.GetInt("start")==0) {transform.position = new Vector3(-0.038f, 0.5f, -0.5f);}
		else {transform.position = new Vector3(-0.038f, 0.5f, 6.5f);}
		// Unity treats a 0 entry as "use the far clip plane", so only the three set layers are cut
		// at 45.
		float[] distances = new float[32];
		distances[0] = 45;
		distances[8] = 45;
		distances[10] = 45;
		GetComponent<Camera>().layerCullDistances = distances;
	}
	
	/// <summary>
	/// Resets the orbit so LateUpdate puts the camera straight behind the target's current facing.
	/// </summary>
	public void Angle()
	{
		currentAngle = 0;
		currentRot = target.eulerAngles.y;
	}
	 
	void Update () 
	{
		if(!target || !symmetry)	{return;}
		if(Application.loadedLevelName=="1mainMenu" && PlayerPrefs.GetInt("start")!=0)
		{
			transform.rotation = Quaternion.Euler(0f, 180f, 0f);
			transform.position = new Vector3(-0.038f, 0.5f, 6.5f);
			return;
		}
		if(SleekInventory.menuInt==0 && PlayerPrefs.GetInt("start")==0)
		{
			StartCount += Time.deltaTime;
			// The lerp factor grows from 0 after 9 s. At 10 s it is 0.032 and it reaches 1 at
			// 40.25 s, after which the camera sits on the end point.
			if(StartCount>9f) {transform.position = Vector3.Lerp(transform.position, new Vector3(-0.038f, 0.5f, 6.5f), (StartCount-9f)*0.032f);}
		}
		else
		{
			if(SleekInventory.initiate==1) {height = 2.24f;}
			if(actAngle==1)
			{
				// Turns by Speed × deltaTime degrees per frame in the direction of joysetAngle's
				// sign and adds the same amount to joygetAngle. At 60 fps that is about 3.33°, so
				// a joysetAngle of 90 ends on the 28th frame.
				float setSpeed = Speed*Time.deltaTime;
				if(joysetAngle>0)
				{
					joygetAngle += setSpeed;
					transform.eulerAngles += Vector3.up * setSpeed;
					if(joygetAngle>joysetAngle) {actAngle = 0;}
				}
				else
				{
					joygetAngle -= setSpeed;
					transform.eulerAngles -= Vector3.up * setSpeed;
					if(joygetAngle<joysetAngle) {actAngle = 0;}
				}
			}
			if(actAngle==2)
			{
				// Looked up again on every frame that mode 2 runs.
				joy = FindObjectOfType(typeof(guiJoystick)) as guiJoystick;
				// Both yaws are in 0–360, so the difference ranges from -360 to 360; within ±10°
				// counts as aligned and ends the mode. For example, with symmetry at 350 and the
				// camera at 20, the difference is 330, which is not below 180, so the camera turns
				// negative through 0 to 350.
				if(symmetry.eulerAngles.y - transform.eulerAngles.y > 10f)
				{
					plusBool = symmetry.eulerAngles.y - transform.eulerAngles.y < 180f;	// the shorter way round
					// Stores the joystick angle turned by 180° while staying in ±180. For example,
					// 30 becomes -150 and -30 becomes 150.
					setAngle = joy.joyAngle>0 ? joy.joyAngle - 180f : joy.joyAngle + 180f;
					if(!plusBool)
					{
						transform.eulerAngles += Vector3.up * -Speed * Time.deltaTime;
					}
					else {transform.eulerAngles += Vector3.up * Speed * Time.deltaTime;}
				}
				else if(symmetry.eulerAngles.y - transform.eulerAngles.y < -10f)
				{
					// For example, with symmetry at 20 and the camera at 350, the difference is
					// -330, which is below -180, so the camera turns positive through 360. A
					// difference of -30 turns it negative.
					plusBool = symmetry.eulerAngles.y - transform.eulerAngles.y < -180f;
					setAngle = joy.joyAngle>0 ? joy.joyAngle - 180f : joy.joyAngle + 180f;
					if(!plusBool)
					{
						transform.eulerAngles += Vector3.up * -Speed * Time.deltaTime;
					}
					else {transform.eulerAngles += Vector3.up * Speed * Time.deltaTime;}
				}
				else {actAngle = 0;}
			}
			if(actAngle==3)
			{
				if(symmetry.eulerAngles.y - transform.eulerAngles.y > 10f)
				{
					plusBool = symmetry.eulerAngles.y - transform.eulerAngles.y < 180f;	// the shorter way round
					if(!plusBool)
					{
						transform.eulerAngles += Vector3.up * -Speed * Time.deltaTime;
					}
					else {transform.eulerAngles += Vector3.up * Speed * Time.deltaTime;}
				}
				else if(symmetry.eulerAngles.y - transform.eulerAngles.y < -10f)
				{
					plusBool = symmetry.eulerAngles.y - transform.eulerAngles.y < -180f;
					if(!plusBool)
					{
						transform.eulerAngles += Vector3.up * -Speed * Time.deltaTime;
					}
					else {transform.eulerAngles += Vector3.up * Speed * Time.deltaTime;}
				}
				else {actAngle = 0;}
			}
			if(actAngle==4)
			{
				transform.eulerAngles = new Vector3(transform.eulerAngles.x, 0f, transform.eulerAngles.z);
				actAngle = 0;
			}
			if(actAngle==5)
			{
				transform.eulerAngles = new Vector3(transform.eulerAngles.x, 90f, transform.eulerAngles.z);
				actAngle = 0;
			}
		}
	}
	
	void LateUpdate () 
	{
		if(!target || !symmetry) {return;}
		// Before menuInt 2, Update's intro and menu positioning is left in control.
		if(SleekInventory.menuInt<2) {return;}
		float wantedHeight = target.position.y + height;
		float currentHeight = transform.position.y;
		// The factor is heightDamping × deltaTime × 0.5, so with the default 2 at 60 fps about
		// 1.7% of the gap closes each frame.
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime*0.5f);
		
		// Set the camera's rotation so that the camera will always point towards behind the target.
		Quaternion currentRotation = Quaternion.Euler(0, currentRot + currentAngle, 0);
		transform.position += (target.position - transform.position).normalized * 0.01f*Time.deltaTime;
		Vector3 pos = transform.position;
		pos += (target.position - pos).normalized * 0.1f*Time.deltaTime;
		transform.position = pos;
		
		transform.position = target.position;
		// With a yaw of 90, forward is +x, so the camera ends up 10 units toward -x from the
		// target before the height is replaced.
		transform.position -= currentRotation * Vector3.forward * distance;
		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);		
		// offset raises or lowers the aim point above the target, which sets the pitch of the
		// view.
		transform.LookAt(target.position + new Vector3(0f, offset, 0f));
	}
}
