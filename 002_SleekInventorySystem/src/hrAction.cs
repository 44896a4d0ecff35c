/*
 * Drives the player character on every physics tick. It shows buff particles from timers held in
 * the shared SleekInventory, then either moves the character from joystick input or plays story
 * and idle clips. It also runs a timed attack state machine. att starts a skill: it stores the
 * skill's timing, damage, motion and projectile numbers in fields and enters the charge phase.
 * From there updateAction moves through charge, strike and recovery by elapsed time, and setAction
 * switches clips and effects on each phase change, while fireproj spawns fanned projectiles and
 * firepassive refreshes buff timers during the strike. hit applies incoming damage and death, and
 * the btActive flag together with the joystick's isResetPreviously flag keep movement, idle clips
 * and attacks from overlapping.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Needs a CharacterController, a legacy Animation and an AudioSource on the same object, reached
/// through GetComponent and the animation and audio properties. It also needs one SleekInventory
/// and one guiJoystick somewhere in the scene.
/// </summary>
public class hrAction : MonoBehaviour {

	/// <summary>
	/// Weapon family of the current attack, set in att: 0 for sword or an empty slot, 1 staff, 2
	/// hammer, 3 gun. Skill cases compare against it to reject skills meant for another weapon.
	/// </summary>
	private int wepType;

	public Transform cam;
	public AudioClip hurt;
	public AudioClip dead;
	/// <summary>
	/// Set by hit when health reaches zero and cleared in Start. Once true, FixedUpdate still
	/// updates the buff particles but skips movement, scripted clips, the hit turn and the attack
	/// state machine.
	/// </summary>
	public bool deadBool;

	/// <summary>
	/// Seconds left in which FixedUpdate turns the body toward rotTarget after a hit. hit sets it
	/// to 0.5 and FixedUpdate counts it down to 0.
	/// </summary>
	private float hitCounter = 0.0f;
	
	/// <summary>
	/// Ground-plane facing toward the attacker. hit stores it only when the hit lands during an
	/// idle or walk clip.
	/// </summary>
	private Quaternion rotTarget;
	/// <summary>
	/// Aim rotation from spawn height toward the locked target, recomputed by fireproj for every
	/// projectile.
	/// </summary>
	private Quaternion aimRotation;

	//attack varaible setting


	private int action;
	/// <summary>
	/// Projectile spawn point relative to the character: x is taken along its forward axis and y
	/// straight up, and fireproj adds both to its position.
	/// </summary>
	private Vector2 attackOffset;
	/// <summary>
	/// Seconds in the current phase. setAction zeroes it and updateAction adds to it each tick.
	/// During the strike, fireproj spacing pulls it back by projDelay, so in phase 22 it is not
	/// plain elapsed time.
	/// </summary>
	private float actionCounter;

	/// <summary>
	/// Charge length in seconds at an attack speed of 100. updateAction scales it by
	/// 100/sleek.attSpeed, so a higher attack speed shortens the charge.
	/// </summary>
	private float attDelayTime;
	/// <summary>
	/// Strike-phase counter value at which a projectile or a buff goes off.
	/// </summary>
	private float attProjTime;
	/// <summary>
	/// Strike-phase counter value that ends the strike and starts recovery.
	/// </summary>
	private float attSwingTime;

	/// <summary>
	/// Key of the chosen skill. It selects the clips in setAction and updateAction and is also the
	/// projectile prefab name under projectile/ in Resources.
	/// </summary>
	private string attS;
	/// <summary>
	/// Damage rolled once per skill in att. Every projectile of that skill reuses it, and fireproj
	/// scales it again by difficulty.
	/// </summary>
	private int attPower;

	/// <summary>
	/// Particle size of the hand emitter while charging. Higher levels of a skill use larger
	/// values, up to 2.
	/// </summary>
	private float chargeEmitScale;
	/// <summary>
	/// True from the start of att until setAction(0). While it is set, att refuses new skills,
	/// MovePlayer skips the move, and the idle fallback in FixedUpdate does not play.
	/// </summary>
	private bool btActive;
	/// <summary>
	/// Particle object under the right finger bone. It glows with a per-skill tint during the
	/// charge.
	/// </summary>
	private Transform effectHand;
	public GameObject effectObj;

	/// <summary>
	/// Right hand bone, handed to every weapon trail spawned at the strike.
	/// </summary>
	private Transform holder;
	/// <summary>
	/// Trail start offset, width and duration passed to enAttackTrail.startUp. Only the skills that
	/// spawn trails set these three, and the basic sword attack resets them to zero.
	/// </summary>
	private Vector3 offset = new Vector3(0,0,0);
	private float width = 0;
    private float duration = 0;

	/// <summary>
	/// World spawn point of the latest projectile, rebuilt by fireproj on every shot.
	/// </summary>
	private Vector3 projPos;

	/// <summary>
	/// When set, fireproj aims projectiles at this transform instead of straight ahead, and the
	/// transform must have a child named head. Start clears it, and nothing else in this class
	/// assigns it.
	/// </summary>
	public Transform targetEn;
	
	/// <summary>
	/// Projectiles fired so far by the current skill. It also indexes the fan pattern in fireproj,
	/// and setAction(0) resets it to 0.
	/// </summary>
	private int projCurrent;
	/// <summary>
	/// Number of projectiles the skill fires; 0 for buff skills, which fire none.
	/// </summary>
	private int projTotal;
	/// <summary>
	/// Yaw step in degrees between projectiles of a fan. Each shot is turned by projAngle times its
	/// fan slot, and a single projectile always sits in slot 0, so this angle only matters for
	/// multi-shot skills.
	/// </summary>
	private int projAngle;
	/// <summary>
	/// Amount subtracted from actionCounter after each shot. It spaces the shots and also pushes
	/// back the end of the strike by the same amount per shot.
	/// </summary>
	private float projDelay;

	/// <summary>
	/// Multiplier of sleek.movSpeed for the body's own motion during the strike. Positive values
	/// lunge forward, negative values step back, and 0 stays in place.
	/// </summary>
	private float hitMove;
	/// <summary>
	/// Selects the buff timer that firepassive refreshes: 1 to 4 the a timers, 5 to 8 the s timers,
	/// 9 to 12 the h timers and 13 to 16 the c timers, from tier 1 to tier 4.
	/// </summary>
	private int passiveInt;
	/// <summary>
	/// Set by buff skills in att and cleared by updateAction just before firepassive is called, so
	/// each buff skill grants its buff once.
	/// </summary>
	private bool passiveBool;


	private int meleeTotal;
	private float meleeScale;

	/// <summary>
	/// Buff particle children, found in Start by the names speed, critical, attack and shild. They
	/// keep playing the whole time, and FixedUpdate only switches their emission on or off and
	/// sizes them from the matching buff timers.
	/// </summary>
	private ParticleSystem sParticle;
	private ParticleSystem cParticle;
	private ParticleSystem aParticle;
	private ParticleSystem hParticle;

	/// <summary>
	/// Scene joystick. Its outputForce and joyAngle drive movement, and its isResetPreviously flag
	/// chooses between player control and scripted clips.
	/// </summary>
	private guiJoystick joy;
	/// <summary>
	/// Shared game state read and written here: stats, health, buff timers and the equipped weapon.
	/// </summary>
	private SleekInventory sleek;
	private CharacterController cc;

	/// <summary>
	/// Screen fade controller, used for the hurt flash, the death fade and the wrong-weapon
	/// notices. hit returns at once while its loadStop is set.
	/// </summary>
	public guiFadeInOut _fadeScript;
	/// <summary>
	/// Caches the child particles, bones and scene objects used every tick. The four buff particles
	/// start playing here and are later only toggled through emission.
	/// </summary>
	void Start ()
	{
		// FindChild returns null for a missing child, and the GetComponent call on that null then
		// fails. Each of these four children must therefore exist under these exact names.
		sParticle = transform.FindChild("speed").GetComponent<ParticleSystem>();
		sParticle.Play();

		cParticle = transform.FindChild("critical").GetComponent<ParticleSystem>();
		cParticle.Play();

		aParticle = transform.FindChild("attack").GetComponent<ParticleSystem>();
		aParticle.Play();
		
		hParticle = transform.FindChild("shild").GetComponent<ParticleSystem>();
		hParticle.Play();

		deadBool = false;
		targetEn = null;
		// Both lookups take the first instance found in the scene. FixedUpdate dereferences sleek
		// and joy on every tick without a null check.
		sleek = FindObjectOfType(typeof(SleekInventory)) as SleekInventory;
		joy = FindObjectOfType(typeof(guiJoystick)) as guiJoystick;
		cc = GetComponent<CharacterController>();
		
		// Full bone path from the rig root. If the rig's bone names differ, Find returns null and
		// every later use of effectHand or holder fails.
		effectHand = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/Bip01 R Finger1/Bip01 R Finger11/Particle");
		holder = transform.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand");
		// Trail parameters start at zero until a skill sets them.
		offset = new Vector3(0,0,0);
		width = 0;
		duration = 0;

	}
	
	/// <summary>
	/// Runs once per physics step, so Time.deltaTime here returns the fixed timestep. The order is:
	/// particles first, so buffs still show when dead; then the death exit; then movement or
	/// scripted clips; then the hit turn; and last the attack phase update.
	/// </summary>
	void FixedUpdate () 
	{

		// Only the highest active tier is shown, because tier 4 is checked first. Example: with
		// s2Time at 3 and s4Time at 1 the size is 0.4. When all four timers are 0 or below,
		// emission stops.
		if(sleek.s4Time > 0)
		{
			sParticle.enableEmission = true;
			sParticle.startSize = 0.4f;
		}
		else if(sleek.s3Time > 0)
		{
			sParticle.enableEmission = true;
			sParticle.startSize = 0.3f;
		}
		else if(sleek.s2Time > 0)
		{
			sParticle.enableEmission = true;
			sParticle.startSize = 0.2f;
		}
		else if(sleek.s1Time > 0)
		{
			sParticle.enableEmission = true;
			sParticle.startSize = 0.1f;
		}
		else
		{
			sParticle.enableEmission = false;
		}
		
		// Same tier rule for the attack buff timers, with smaller particle sizes.
		if(sleek.a4Time > 0)
		{
			aParticle.enableEmission = true;
			aParticle.startSize = 0.2f;
		}
		else if(sleek.a3Time > 0)
		{
			aParticle.enableEmission = true;
			aParticle.startSize = 0.15f;
		}
		else if(sleek.a2Time > 0)
		{
			aParticle.enableEmission = true;
			aParticle.startSize = 0.1f;
		}
		else if(sleek.a1Time > 0)
		{
			aParticle.enableEmission = true;
			aParticle.startSize = 0.05f;
		}
		else
		{
			aParticle.enableEmission = false;
		}


		// Same tier rule for the c timers, shown on the child named critical.
		if(sleek.c4Time > 0)
		{
			cParticle.enableEmission = true;
			cParticle.startSize = 0.2f;
		}
		else if(sleek.c3Time > 0)
		{
			cParticle.enableEmission = true;
			cParticle.startSize = 0.15f;
		}
		else if(sleek.c2Time > 0)
		{
			cParticle.enableEmission = true;
			cParticle.startSize = 0.1f;
		}
		else if(sleek.c1Time > 0)
		{
			cParticle.enableEmission = true;
			cParticle.startSize = 0.05f;
		}
		else
		{
			cParticle.enableEmission = false;
		}

		// The h timers drive the shild child. Its sizes are whole units, much larger than those of
		// the other three particles.
		if(sleek.h4Time > 0)
		{
			hParticle.enableEmission = true;
			hParticle.startSize = 4.0f;
		}
		else if(sleek.h3Time > 0)
		{
			hParticle.enableEmission = true;
			hParticle.startSize = 3.0f;
		}
		else if(sleek.h2Time > 0)
		{
			hParticle.enableEmission = true;
			hParticle.startSize = 2.0f;
		}
		else if(sleek.h1Time > 0)
		{
			hParticle.enableEmission = true;
			hParticle.startSize = 1.0f;
		}
		else
		{
			hParticle.enableEmission = false;
		}

		// A dead character keeps its buff particles, but nothing below runs, including
		// updateAction. An attack in progress therefore stays frozen in its current phase.
		if(deadBool)
			return;

		// isResetPreviously false means the player has control. setAction(0) sets it to true after
		// every attack, and nothing in this class sets it back, so from then on this else branch
		// plays scripted or idle clips instead of moving.
		if(joy.isResetPreviously == false)
			MovePlayer(); 
		else
		{
			// Footstep audio is stopped on every tick of this branch, since no movement happens
			// here.
			if(audio.isPlaying)
				audio.Stop();


			// SleekInventory.initiate is a shared story step. The odd steps 3, 5, 7 and 9 each
			// start a clip once and increment to the even step after them. The even steps do
			// nothing and hold the pose, and nothing in this class moves on from an even step.
			if(SleekInventory.initiate < 3)
			{
				// Below step 3 the run clip plays in place at 0.75 speed while menuInt is below 2;
				// otherwise the sleep clip plays.
				if(SleekInventory.menuInt < 2)
				{
					animation["run"].speed = 0.75f;
					animation.Play("run");
				}
				else
					animation.Play("sleep");
			}
			else if(SleekInventory.initiate == 3)
			{
				// Step 3 starts sitting and moves to hold step 4.
				animation.CrossFade("sit",0.3f);
				SleekInventory.initiate++;
			}
			else if(SleekInventory.initiate == 4)
			{
			}
			else if(SleekInventory.initiate == 5)
			{
				// Step 5 plays sit backwards at 1.5 speed, starting from its last frame, so the
				// character rises out of the seated pose.
				animation["sit"].speed = -1.5f;
				animation["sit"].time = animation["sit"].length;
				animation.CrossFade ("sit", 0.3f);
				SleekInventory.initiate++;
			}
			else if(SleekInventory.initiate == 6)
			{
			}
			else if(SleekInventory.initiate == 7)
			{
				// Step 7 plays sit forward again at double speed and moves to hold step 8.
				animation["sit"].speed = 2.0f;
				animation.CrossFade("sit",0.3f);
				SleekInventory.initiate++;
			}
			else if(SleekInventory.initiate == 8)
			{
			}
			else if(SleekInventory.initiate == 9)
			{
				// Step 9 plays getUp at 1.5 speed and moves to step 10, which is handled only in
				// the named level below.
				animation["getUp"].speed = 1.5f;
				animation.CrossFade("getUp",0.3f);
				SleekInventory.initiate++;
			}
			else if(SleekInventory.initiate == 10 && Application.loadedLevelName == "Dungeon of Witch__4th")
			{
				// Steps 10 to 17 are handled only when the loaded level has this exact name; in
				// any other level those values reach the idle fallback. Steps 10 to 13 reissue the
				// same crossfade every tick and never advance on their own.
				animation.CrossFade("sitPrince",0.3f);
			}
			else if(SleekInventory.initiate == 11 && Application.loadedLevelName == "Dungeon of Witch__4th")
			{
				animation.CrossFade("sitHandPrince",0.3f);
			}
			else if(SleekInventory.initiate == 12 && Application.loadedLevelName == "Dungeon of Witch__4th")
			{
				animation.CrossFade("sitTalkPrince",0.3f);
			}
			else if(SleekInventory.initiate == 13 && Application.loadedLevelName == "Dungeon of Witch__4th")
			{
				animation.CrossFade("sleep",0.3f);
			}
			else if(SleekInventory.initiate == 14 && Application.loadedLevelName == "Dungeon of Witch__4th")
			{
				// Step 14 sits again and moves to hold step 15. Step 16 then gets up and moves to
				// hold step 17.
				animation.CrossFade("sit",0.3f);
				SleekInventory.initiate++;
			}
			else if(SleekInventory.initiate == 15 && Application.loadedLevelName == "Dungeon of Witch__4th")
			{
			}
			else if(SleekInventory.initiate == 16 && Application.loadedLevelName == "Dungeon of Witch__4th")
			{
				animation["getUp"].speed = 1.5f;
				animation.CrossFade("getUp",0.3f);
				SleekInventory.initiate++;
			}
			else if(SleekInventory.initiate == 17 && Application.loadedLevelName == "Dungeon of Witch__4th")
			{
			}
			else if(!btActive && 
			   !animation.IsPlaying("getUp") && 
			   !animation.IsPlaying("idleBreast") && 
			   !animation.IsPlaying("pullLever") && 
			   !animation.IsPlaying("hit") && 
			   !animation.IsPlaying("sitPrince") && 
			   !animation.IsPlaying("sitTalkPrince") && 
			   !animation.IsPlaying("sitHandPrince"))
				animation.CrossFade("idleBreast",0.5f);
		}
		// Hit turn. For 0.5 s after a hit the body turns toward rotTarget unless the run clip is
		// playing. Slerp with deltaTime*24 closes that fraction of the remaining angle on each
		// step: with a 0.02 s step that is 0.48 of the remaining angle, so the turn is nearly
		// complete after a few steps.
		if(hitCounter > 0f)
		{
			
			if(!animation.IsPlaying("run"))
				transform.rotation = Quaternion.Slerp(transform.rotation, rotTarget, Time.deltaTime * 24);
			
			// Counts down and clamps at zero, so the next hit starts again from a full 0.5.
			hitCounter -=Time.deltaTime;
			if(hitCounter <= 0f)
				hitCounter = 0f;
		}
		
		// updateAction also runs while the scripted branch is active. This is how an attack
		// started by att keeps advancing and finally hands control back through setAction(0).
		updateAction();
	}
	/// <summary>
	/// Turns and moves the character from the joystick, relative to the camera's yaw. A force
	/// between 0.01 and 0.1 walks at half speed, a force of 0.1 or more runs at a speed set by the
	/// s buff tier, and a force of 0.01 or less changes nothing.
	/// </summary>
	void MovePlayer()
	{	
		// Movement is frozen only while an attack is active and pullLever is playing without
		// getUp.
		if(btActive && !animation.IsPlaying("getUp") && animation.IsPlaying("pullLever"))
			return;	
		// Without a camera there is no reference yaw, so nothing moves.
		if(!cam)
			return;
		
		// Forward is read before the rotation below is applied, so this tick's move follows last
		// tick's facing.
		Vector3 moveDirec = transform.TransformDirection(Vector3.forward);
		if(joy.outputForce > 0.01f && joy.outputForce < 0.1f)
		{
			if(!animation.IsPlaying("pullLever"))
			{
				// Facing is the stick angle plus the camera yaw, so pushing the stick up moves
				// away from the camera. The turn happens even during an attack; only the move
				// below is blocked.
				transform.rotation = Quaternion.Euler(0, joy.joyAngle + cam.eulerAngles.y, 0);
				
				if(!animation.IsPlaying("hit") && !btActive)
				{
					
					// Walk speed is movSpeed times 0.5 times deltaTime and ignores the speed buff.
					// SimpleMove ignores the vertical part of the vector and applies gravity
					// itself.
					cc.SimpleMove(moveDirec * Time.deltaTime * sleek.movSpeed * 0.5f);
					if(!animation.IsPlaying("walk"))
					{
						// The clip is chosen by menuInt: the run clip below 2, otherwise walk.
						if(SleekInventory.menuInt < 2)
							animation.CrossFade("run", 0.2f);
						else
							animation.CrossFade("walk", 0.2f);
						// Footstep audio plays only when the effect setting in PlayerPrefs is 1
						// and the source is idle.
						if(!audio.isPlaying && PlayerPrefs.GetInt("effect")==1)
							audio.Play();			
					}
				}
			}
		}
		else if(joy.outputForce >= 0.1f)
		{
			
			
			if(!audio.isPlaying)
			{
				if(animation.IsPlaying("run") && PlayerPrefs.GetInt("effect")==1)
					audio.Play();	
			}
			
			if(!animation.IsPlaying("pullLever"))
			{
				transform.rotation = Quaternion.Euler(0, joy.joyAngle + cam.transform.eulerAngles.y, 0);	
				
				if(!animation.IsPlaying("hit"))
				{
					float scale;
					
					// Run multiplier by speed buff tier, highest first: 2.3, 2.0, 1.8, 1.6, or 1.2
					// with no buff. Example: movSpeed 300 at tier 2 with a 0.02 s step passes a
					// speed of 300*0.02*1.8 = 10.8 to SimpleMove.
					if(sleek.s4Time > 0)
					{
						scale = 2.3f;
					}
					else if(sleek.s3Time > 0)
					{
						scale = 2.0f;
					}
					else if(sleek.s2Time > 0)
					{
						scale = 1.8f;
					}
					else if(sleek.s1Time > 0)
					{
						scale = 1.6f;
					}
					else
					{
						scale = 1.2f;
					}
					
					// An active attack keeps the facing update above but cancels the run move and
					// the clip change.
					if(!btActive)
					{
						cc.SimpleMove(moveDirec * Time.deltaTime * sleek.movSpeed * scale);
						
						if(!animation.IsPlaying("run") && !animation.IsPlaying("hit") && !animation.IsPlaying("pullLever")){
							
							animation.CrossFade("run", 0.2f);
							if(!audio.isPlaying && PlayerPrefs.GetInt("effect")==1)
								audio.Play();
						}
						
					}
				}
			}
		}
		
	}
	
	/// <summary>
	/// Applies one incoming hit. enemyPos is used only for facing; projBool selects defense2
	/// instead of defense, and addType 1 takes the damage unreduced. The method does nothing while
	/// the fade script's loadStop is set, or when health is already 0 or less.
	/// </summary>
	public void hit(int damage, Vector3 enemyPos, bool projBool, int addType)
	{
		// Difficulty 0 scales damage taken by 0.3, difficulty 1 by 1.0, and any other stored value
		// by 1.6.
		int diff = PlayerPrefs.GetInt("difficult");
		float diffScale;
		
		if(diff == 0)
			diffScale = 0.3f;
		else if(diff == 1)
			diffScale = 1.0f;
		else
			diffScale = 1.6f;
		
		// loadStop is checked after the scale is chosen, but before any health or clip changes.
		if(_fadeScript.loadStop)
			return;
		
		// With health already at 0 or below, everything is skipped, so a second killing blow does
		// not replay the death.
		if(sleek.hpInField > 0)
		{
			_fadeScript.fadeSpeed = 0.5f;
			_fadeScript.fadeInHurt();
			if(PlayerPrefs.GetInt("effect") == 1)
			{
				audio.PlayOneShot(hurt);
			}
			
			// Direction to the attacker on the ground plane, so the hit turn changes only the yaw.
			Vector3 enemyDirFlat = new Vector3(enemyPos.x, 0 , enemyPos.z) - new Vector3(transform.position.x, 0, transform.position.z);
			int taken;
			
			// Damage taken is (damage minus defense) times 0.5 times the difficulty scale; the int
			// cast truncates toward zero. Example: damage 50 and defense 20 give 15 on difficulty
			// 1, and (int)4.5 = 4 on difficulty 0.
			if(projBool)
				taken = (int)((damage - sleek.defense2) * 0.5f * diffScale);
			else
				taken = (int)((damage - sleek.defense) * 0.5f * diffScale);
			
			// At least 1 point always lands, even when defense exceeds damage and the result above
			// is negative.
			if(taken < 1)
				taken = 1;
			
			// addType 1 replaces the computed value with the raw damage, so defense, the
			// difficulty scale and the minimum of 1 are all bypassed.
			if(addType == 1)
			{
				taken = damage;
			}
			
			// The full amount goes straight into sleek.hpInField, which may go below 0 until the
			// clamp further down.
			sleek.hpInField -= taken;

			// The hit clip interrupts only idle, walk or run clips, so attack and scripted clips
			// keep playing. Only an idle or walk hit stores a new facing; a hit while running
			// keeps the old rotTarget.
			if(animation.IsPlaying("idleBreast") || animation.IsPlaying("walk"))
			{
				animation.Play("hit");
				hitCounter = 0.5f;
				rotTarget = Quaternion.LookRotation(enemyDirFlat);
			}
			else if(animation.IsPlaying("run"))
			{
				animation.Play("hit");
				hitCounter = 0.5f;
			}
			
			// Death: health is clamped to 0, deadBool stops all further control, the hit turn is
			// cancelled and the screen fades out. AudioStop silences the source two seconds later,
			// after the death sound has had time to play.
			if(sleek.hpInField <= 0)
			{
				if(PlayerPrefs.GetInt("effect") == 1)
				{
					audio.PlayOneShot(dead);
				}
				StartCoroutine(AudioStop());
				
				sleek.hpInField = 0;
				animation.CrossFade("dead");
				deadBool = true;
				// The running death count is kept in PlayerPrefs under the key dead.
				PlayerPrefs.SetInt("dead", PlayerPrefs.GetInt("dead") + 1);
				hitCounter = 0;
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeOutHurt();
				
			}		
			
		}
		
	}
	
	/// <summary>
	/// Coroutine started on death. It waits two seconds of scaled game time and then stops the
	/// audio source.
	/// </summary>
	IEnumerator AudioStop()
	{
		yield return new WaitForSeconds(2.0f);
		audio.Stop();
	}
	
	/// <summary>
	/// Starts a skill by name. It returns at once if an attack is already running; otherwise it
	/// claims btActive, works out the weapon family and attack buff, fills the skill's fields and
	/// enters the charge phase with setAction(21). A skill for another weapon shows that weapon's
	/// fade notice and returns through setAction(0), and an unknown name also goes to setAction(0),
	/// so a rejected call always releases btActive.
	/// </summary>
	public void att(string skill){ //skill attack
		
		if(btActive)
			return;

		// At story step 25, any skill use, even one rejected below, advances the step to 26 and
		// bumps mouseTalk.
		if(SleekInventory.initiate == 25)
		{
			SleekInventory.mouseTalk++;
			SleekInventory.initiate++;
		}
		
		// Claimed before any checks, so a second call in the same frame is refused.
		btActive = true;
		
		// An empty weapon slot counts as a sword. A weapon whose type matches none of the four
		// leaves wepType at its previous value.
		if(sleek.weapon == "emptyWeapon")
		{
			wepType = 0;
		}
		else if(sleek.item[sleek.weapon].wepType == weaponType.sword)
		{
			wepType = 0;
		}
		else if(sleek.item[sleek.weapon].wepType == weaponType.staff)
		{
			wepType = 1;
		}
		else if(sleek.item[sleek.weapon].wepType == weaponType.hammer)
		{
			wepType = 2;
		}
		else if(sleek.item[sleek.weapon].wepType == weaponType.gun)
		{
			wepType = 3;
		}
		
		float scale;
		
		// Attack buff multiplier by tier, highest first: 2.2, 1.9, 1.7, 1.5, or 1.0 with no buff.
		if(sleek.a4Time > 0)
		{
			scale = 2.2f;
		}
		else if(sleek.a3Time > 0)
		{
			scale = 1.9f;
		}
		else if(sleek.a2Time > 0)
		{
			scale = 1.7f;
		}
		else if(sleek.a1Time > 0)
		{
			scale = 1.5f;
		}
		else
		{
			scale = 1.0f;
		}
		
		switch(skill)
		{
		// Basic attack for each weapon family. emptySkill and emptyWeapon set identical values.
		case"emptySkill":
			if(wepType == 0)
			{
				attS = "emptySwd";
				// Basic sword timing: a 0.1 s charge at attack speed 100, the shot at 0.1 and the
				// strike end at 0.1. The whole attack is about 0.7 s, most of it the 0.5 s
				// recovery.
				attackOffset = new Vector2(0.50f,1.10f);
				attDelayTime = 0.1f;
				attProjTime = 0.1f;
				projDelay = 0.0f;
				attSwingTime = 0.1f;
				
				// Random.Range with int arguments excludes the upper bound, hence the +1 that
				// makes damMax reachable. The product is truncated: a roll of 15 at scale 1.5
				// gives 22. Sword and hammer roll damMin to damMax; staff and gun roll damMin2 to
				// damMax2.
				attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale);
				
				chargeEmitScale = 0.5f;
				projTotal = 1;
				hitMove = 0f;
				offset = new Vector3(0,0,0);
				width = 0f;
				duration = 0f;
				setAction(21);

				
			}
			else if(wepType == 1)
			{
				attS = "emptyStf";
				attackOffset = new Vector2(0.30f,1.10f);
				// The basic staff attack charges for 0.9 s at attack speed 100, far longer than
				// the 0.1 s of the basic sword attack.
				attDelayTime = 0.9f;
				attProjTime = 0.1f;
				projDelay = 0f;
				attSwingTime = 0.1f;
				
				attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale);
				
				chargeEmitScale = 0.4f;
				projTotal = 1;
				hitMove = 0f;

				setAction(21);
			}
			else if(wepType == 2)
			{
				attS = "emptyHam";
				attackOffset = new Vector2(0.01f,1.10f);
				attDelayTime = 0.6f;
				attProjTime = 0.1f;
				projDelay = 0f;
				attSwingTime = 0.3f;
				
				attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale);
				
				chargeEmitScale = 0.5f;
				projTotal = 1;
				hitMove = 0f;
				offset = new Vector3(0,0,0);
				width = 0f;
				duration = 0f;
				setAction(21);
				
				
			}
			else if(wepType == 3)
			{
				attS = "emptyGun";
				attackOffset = new Vector2(0.30f,1.20f);
				attDelayTime = 0.4f;
				attProjTime = 0.2f;
				projDelay = 0f;
				attSwingTime = 0.25f;
				
				attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale);
				
				chargeEmitScale = 0.4f;
				projTotal = 1;
				hitMove = 0f;

				setAction(21);
			}
			break;
		case "emptyWeapon":
			if(wepType == 0)
			{
				attS = "emptySwd";
				attackOffset = new Vector2(0.5f,1.10f);
				attDelayTime = 0.1f;
				attProjTime = 0.1f;
				projDelay = 0.0f;
				attSwingTime = 0.1f;
				attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale);
				
				chargeEmitScale = 0.5f;
				projTotal = 1;
				hitMove = 0f;
				offset = new Vector3(0,0,0);
				width = 0f;
				duration = 0f;
				setAction(21);
				
				
			}
			else if(wepType == 1)
			{
				attS = "emptyStf";
				attackOffset = new Vector2(0.30f,1.10f);
				attDelayTime = 0.9f;
				attProjTime = 0.1f;
				projDelay = 0f;
				attSwingTime = 0.1f;
				attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale);
				
				chargeEmitScale = 0.4f;
				projTotal = 1;
				hitMove = 0f;
				
				setAction(21);
			}
			else if(wepType == 2)
			{
				attS = "emptyHam";
				attackOffset = new Vector2(0.01f,1.10f);
				attDelayTime = 0.6f;
				attProjTime = 0.1f;
				projDelay = 0f;
				attSwingTime = 0.3f;
				attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale);
				
				chargeEmitScale = 0.5f;
				projTotal = 1;
				hitMove = 0f;
				offset = new Vector3(0,0,0);
				width = 0f;
				duration = 0f;
				setAction(21);
				
				
			}
			else if(wepType == 3)
			{
				attS = "emptyGun";
				attackOffset = new Vector2(0.3f,1.20f);
				attDelayTime = 0.4f;
				attProjTime = 0.2f;
				projDelay = 0f;
				attSwingTime = 0.25f;
				attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale);
				
				chargeEmitScale = 0.4f;
				projTotal = 1;
				hitMove = 0f;
				
				setAction(21);
			}
			break;

		// Staff tier 1. Each level shortens the charge and adds projectiles spread at a narrower
		// angle: 1, 3 at 12 degrees, 5 at 7 and 7 at 5. All deal four times the rolled damage.
		case "skilstf11":
			// Wrong weapon: shows the staff notice and releases the attack without any phase
			// running.
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.6f;
			attProjTime = 0.1f;
			projDelay = 0f;
			attSwingTime = 0.1f;
			
			chargeEmitScale = 0.3f;
			projTotal = 1;
			hitMove = -0.2f;
			
			// Example: a roll of 10 with no buff gives 10*1.0*4 = 40 damage per projectile, before
			// the difficulty scale in fireproj.
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale * 4);
			setAction(21);
			
			break;
		case "skilstf12":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.5f;
			attProjTime = 0.1f;
			projDelay = 0.05f;
			attSwingTime = 0.1f;
			
			chargeEmitScale = 0.6f;
			// Three projectiles 12 degrees apart: fan slots 0, 1 and -1 give yaw offsets of 0, 12
			// and -12 degrees.
			projTotal = 3;
			projAngle = 12;
			
			hitMove = -0.4f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale * 4);
			setAction(21);
			
			break;
		case "skilstf13":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.4f;
			attProjTime = 0.1f;
			projDelay = 0.05f;
			attSwingTime = 0.1f;
			
			chargeEmitScale = 1f;
			projTotal = 5;
			projAngle = 7;
			
			hitMove = -0.6f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale * 4);
			setAction(21);
			
			
			break;
		case "skilstf14":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.3f;
			attProjTime = 0.1f;
			projDelay = 0.05f;
			attSwingTime = 0.1f;
			
			chargeEmitScale = 2f;
			projTotal = 7;
			projAngle = 5;
			
			hitMove = -0.8f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale * 4);
			setAction(21);
			
			
			break;
		// Staff tier 2 spawns its projectile lower and further ahead (0.8 forward, 0.2 up) and
		// steps back hard, with hitMove from -2.2 to -4.
		case "skilstf21":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,0.20f);
			attDelayTime = 0.2f;
			attProjTime = 0.4f;
			projDelay = 0f;
			attSwingTime = 0.55f;
			
			chargeEmitScale = 0.3f;
			projTotal = 1;
			
			hitMove = -2.2f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale * 1.5f);
			setAction(21);
			
			break;
		case "skilstf22":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,0.20f);
			attDelayTime = 0.15f;
			attProjTime = 0.4f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			
			chargeEmitScale = 0.6f;
			projTotal = 1;
			
			hitMove = -2.7f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale * 2.5f);
			setAction(21);
			
			break;
		case "skilstf23":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,0.20f);
			attDelayTime = 0.1f;
			attProjTime = 0.4f;
			projDelay = 0f;
			attSwingTime = 0.45f;
			
			chargeEmitScale = 1f;
			projTotal = 1;
			
			hitMove = -3.3f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *4f);
			setAction(21);
			
			break;
		case "skilstf24":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,0.20f);
			attDelayTime = 0.05f;
			attProjTime = 0.4f;
			projDelay = 0.1f;
			attSwingTime = 0.4f;
			
			chargeEmitScale = 2f;
			// Two shots with projAngle 0 fly the same line, spaced by a projDelay of 0.1.
			projTotal = 2;
			projAngle = 0;
			hitMove = -4f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale*4);
			setAction(21);
			
			break;
		// Staff tier 3 fires 3, 5, 8 or 11 projectiles one degree apart. The fan slots run 0, 1,
		// -1, 2, -2 and so on, so 11 shots cover -5 to +5 degrees.
		case "skilstf31":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.30f,1.10f);
			attDelayTime = 0.5f;
			attProjTime = 0.05f;
			projDelay = 0.1f;
			attSwingTime = 0.05f;
			
			chargeEmitScale = 1f;
			projTotal = 3;
			projAngle = 1;
			
			hitMove = 0f;
			
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *1.2f);
			setAction(21);
			
			break;
		case "skilstf32":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.30f,1.10f);
			attDelayTime = 0.4f;
			attProjTime = 0.05f;
			projDelay = 0.1f;
			attSwingTime = 0.05f;
			
			chargeEmitScale = 1f;
			projTotal = 5;
			projAngle = 1;
			
			hitMove = 0f;
			
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *1.4f);
			setAction(21);
			
			break;
		case "skilstf33":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.30f,1.10f);
			attDelayTime = 0.3f;
			attProjTime = 0.05f;
			projDelay = 0.1f;
			attSwingTime = 0.05f;
			
			chargeEmitScale = 1f;
			projTotal = 8;
			projAngle = 1;
			
			hitMove = 0f;
			
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *1.7f);
			setAction(21);
			
			break;
		case "skilstf34":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.30f,1.10f);
			attDelayTime = 0.2f;
			attProjTime = 0.05f;
			projDelay = 0.1f;
			attSwingTime = 0.05f;
			
			chargeEmitScale = 1f;
			projTotal = 11;
			projAngle = 1;
			
			hitMove = 0f;
			
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *2.1f);
			setAction(21);
			
			break;
		// Staff tier 4 has the longest charges, 1.5 s down to 0.8 s. It fires a single projectile,
		// shows no charge glow because chargeEmitScale is 0, and uses damage multipliers of 1, 2,
		// 4 and 8.
		case "skilstf41":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 1.5f;
			attProjTime = 0.2f;
			projDelay = 0f;
			attSwingTime = 0.3f;
			
			chargeEmitScale = 0f;
			projTotal = 1;
			
			hitMove = -0.2f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale );
			setAction(21);
			
			break;
		case "skilstf42":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 1.2f;
			attProjTime = 0.2f;
			projDelay = 0f;
			attSwingTime = 0.3f;
			
			chargeEmitScale = 0f;
			projTotal = 1;
			
			hitMove = -0.4f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale*2);
			setAction(21);
			
			break;
		case "skilstf43":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 1f;
			attProjTime = 0.2f;
			projDelay = 0f;
			attSwingTime = 0.3f;
			
			chargeEmitScale = 0f;
			projTotal = 1;
			
			hitMove = -0.6f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale*4);
			setAction(21);
			
			break;
		case "skilstf44":
			if(wepType != 1)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInStf();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.8f;
			attProjTime = 0.2f;
			projDelay = 0f;
			attSwingTime = 0.3f;
			
			chargeEmitScale = 0f;
			projTotal = 1;
			
			hitMove = -0.8f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale*8);
			setAction(21);
			
			break;
			
		// Gun tier 1 fires more shots with shorter spacing at each level, all on one line since
		// projAngle is 0.
		case "skilgun11":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.4f;
			attProjTime = 0.2f;
			projDelay = 0f;
			attSwingTime = 0.2f;
			
			chargeEmitScale = 0.3f;
			projTotal = 1;
			projAngle = 0;
			
			hitMove = -0.6f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale*2.5f);
			setAction(21);
			
			break;
		case "skilgun12":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.35f;
			attProjTime = 0.15f;
			projDelay = 0.1f;
			attSwingTime = 0.15f;
			
			chargeEmitScale = 0.6f;
			projTotal = 2;
			projAngle = 0;
			hitMove = -0.8f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *3.0f);
			setAction(21);
			
			break;
		case "skilgun13":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.3f;
			attProjTime = 0.1f;
			projDelay = 0.075f;
			attSwingTime = 0.1f;
			
			chargeEmitScale = 1f;
			projTotal = 3;
			projAngle = 0;
			
			hitMove = -1f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *3.5f);
			setAction(21);
			
			break;
		case "skilgun14":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.25f;
			attProjTime = 0.1f;
			projDelay = 0.05f;
			attSwingTime = 0.1f;
			
			chargeEmitScale = 2f;
			projTotal = 4;
			projAngle = 0;
			hitMove = -1.2f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *4);
			setAction(21);
			
			break;
		// Gun tier 2 fires a straight burst of 3 to 9 shots spaced by projDelay while backing off
		// slightly.
		case "skilgun21":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,1.30f);
			attDelayTime = 0.2f;
			attProjTime = 0.6f;
			projDelay = 0.2f;
			attSwingTime = 0.95f;
			
			chargeEmitScale = 0.3f;
			projTotal = 3;
			projAngle = 0;
			
			hitMove = -0.05f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *1.5f);
			setAction(21);
			
			break;
		case "skilgun22":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,1.30f);
			attDelayTime = 0.15f;
			attProjTime = 0.6f;
			projDelay = 0.15f;
			attSwingTime = 0.9f;
			
			chargeEmitScale = 0.6f;
			projTotal = 5;
			projAngle = 0;
			
			hitMove = -0.1f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *1.7f);
			setAction(21);
			
			break;
		case "skilgun23":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,1.30f);
			attDelayTime = 0.1f;
			attProjTime = 0.6f;
			projDelay = 0.1f;
			attSwingTime = 0.85f;
			
			chargeEmitScale = 1f;
			projTotal = 7;
			projAngle = 0;
			
			hitMove = -0.15f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *1.9f);
			setAction(21);
			
			break;
		case "skilgun24":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,1.30f);
			attDelayTime = 0.05f;
			attProjTime = 0.6f;
			projDelay = 0.09f;
			attSwingTime = 0.8f;
			
			chargeEmitScale = 2f;
			projTotal = 9;
			projAngle = 0;
			
			hitMove = -0.2f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *2.2f);
			setAction(21);
			
			break;
		// Gun tier 3 spaces three shots by 0.7 s. Trace: the first shot at 0.5 drops the counter
		// to -0.2, so the next comes 0.7 s later, and the strike ends 0.7 s after the third, at
		// 0.5 + 3*0.7 = 2.6 s. The third shot uses the b-suffixed prefab.
		case "skilgun31":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.09f;
			attProjTime = 0.5f;
			projDelay = 0.7f;
			attSwingTime = 0.5f;
			
			chargeEmitScale = 0.3f;
			projTotal = 3;
			offset = new Vector3(0,0,0);
			// These skills also spawn a trail at the strike, with width 4 to 10 by level and
			// duration 1.2.
			width = 4;
			duration = 1.2f;
			
			projAngle = 0;
			
			hitMove = -0.5f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale*1.5f);
			setAction(21);
			
			break;
		case "skilgun32":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.07f;
			attProjTime = 0.5f;
			projDelay = 0.7f;
			attSwingTime = 0.5f;
			
			chargeEmitScale = 0.6f;
			projTotal = 3;
			offset = new Vector3(0,0,0);
			width = 6;
			duration = 1.2f;
			projAngle = 0;
			
			hitMove = -0.6f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *3);
			setAction(21);
			
			break;
		case "skilgun33":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.05f;
			attProjTime = 0.5f;
			projDelay = 0.7f;
			attSwingTime = 0.5f;
			
			chargeEmitScale = 1f;
			projTotal = 3;
			offset = new Vector3(0,0,0);
			width = 8;
			duration = 1.2f;
			projAngle = 0;
			
			hitMove = -0.7f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *5);
			setAction(21);
			
			break;
		case "skilgun34":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.50f,1.10f);
			attDelayTime = 0.03f;
			attProjTime = 0.5f;
			projDelay = 0.7f;
			attSwingTime = 0.5f;
			
			chargeEmitScale = 2f;
			projTotal = 3;
			offset = new Vector3(0,0,0);
			width = 10;
			duration = 1.2f;
			projAngle = 0;
			
			hitMove = -0.8f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale *8);
			setAction(21);
			
			break;
		// Gun tier 4 fires after 1.5 of strike time with a projDelay of only 0.01, which with a
		// 0.02 s step comes to one shot per physics step. The shots fan out 3, 2 or 1 degrees
		// apart.
		case "skilgun41":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,1.10f);
			attDelayTime = 0.2f;
			attProjTime = 1.5f;
			projDelay = 0.01f;
			attSwingTime = 1.95f;
			
			
			chargeEmitScale = 0.3f;
			projTotal = 1;
			projAngle = 0;
			
			hitMove = -1f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale*2);
			setAction(21);
			
			break;
		case "skilgun42":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,1.10f);
			attDelayTime = 0.15f;
			attProjTime = 1.5f;
			projDelay = 0.01f;
			attSwingTime = 1.9f;
			
			chargeEmitScale = 0.6f;
			projTotal = 3;
			projAngle = 3;
			hitMove = -1.2f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale*2);
			setAction(21);
			
			break;
		case "skilgun43":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,1.10f);
			attDelayTime = 0.1f;
			attProjTime = 1.5f;
			projDelay = 0.01f;
			attSwingTime = 1.85f;
			
			chargeEmitScale = 1f;
			projTotal = 5;
			projAngle = 2;
			
			hitMove = -1.4f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale*2);
			setAction(21);
			
			break;
		case "skilgun44":
			if(wepType != 3)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInGun();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.8f,1.10f);
			attDelayTime = 0.05f;
			attProjTime = 1.5f;
			projDelay = 0.01f;
			attSwingTime = 1.8f;
			
			chargeEmitScale = 2f;
			projTotal = 7;
			projAngle = 1;
			
			hitMove = -1.6f;
			attPower = (int)(Random.Range(sleek.damMin2, sleek.damMax2+1)* scale*2);
			setAction(21);
			
			break;
		// Gun tier 5 are buff skills with no weapon check. They fire nothing (projTotal 0) and
		// refresh the c timers through passiveInt 13 to 16 once the strike reaches attProjTime.
		case "skilgun51":
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.4f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			
			chargeEmitScale = 0.3f;
			projTotal = 0;
			passiveInt = 13;
			
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilgun52":
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.3f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			
			chargeEmitScale = 0.6f;
			projTotal = 0;
			passiveInt = 14;
			
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilgun53":
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.2f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			
			chargeEmitScale = 1f;
			projTotal = 0;
			passiveInt = 15;
			
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilgun54":
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.1f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			
			chargeEmitScale = 2f;
			projTotal = 0;
			passiveInt = 16;
			
			hitMove = 0f;
			setAction(21);
			
			break;
		// Sword tier 1 lunges forward (hitMove 1.8 to 3.6) and fires 2 to 4 straight projectiles
		// from in front of the body, together with a hand trail.
		case "skilswd11":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.7f,1.10f);
			attDelayTime = 0.2f;
			attProjTime = 0.25f;
			projDelay = 0.1f;
			attSwingTime = 0.25f;
			chargeEmitScale = 0.3f;
			projTotal = 2;
			// The trail's offset z and width grow with the level: 1.2 and 0.6 for the first two
			// levels, then 2.0 and 1.2, then 3.0 and 2.5.
			offset = new Vector3(0, 0, 1.2f);
			width = 0.6f;
            duration = 0.25f;
            projAngle = 0;
            hitMove = 1.8f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*2);
			setAction(21);
			
			break;
		case "skilswd12":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.7f,1.10f);
			attDelayTime = 0.1f;
			attProjTime = 0.25f;
			projDelay = 0.05f;
			attSwingTime = 0.25f;
			chargeEmitScale = 0.6f;
			projTotal = 3;
			offset = new Vector3(0, 0, 1.2f);
			width = 0.6f;
            duration = 0.25f;
            projAngle = 0;
            hitMove = 2.4f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*3);
			setAction(21);
			
			break;
		case "skilswd13":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(1.2f,1.10f);
			attDelayTime = 0.05f;
			attProjTime = 0.25f;
			projDelay = 0.03f;
			attSwingTime = 0.25f;
			chargeEmitScale = 1f;
			projTotal = 4;
			offset = new Vector3(0, 0, 2.0f);
			width = 1.2f;
            duration = 0.25f;
            projAngle = 0;
            hitMove = 3f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*3);
			setAction(21);
			
			
			break;
		case "skilswd14":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(2.0f,1.10f);
			attDelayTime = 0.01f;
			attProjTime = 0.25f;
			projDelay = 0.03f;
			attSwingTime = 0.25f;
			chargeEmitScale = 2f;
			projTotal = 4;
			offset = new Vector3(0, 0, 3.0f);
			width = 2.5f;
            duration = 0.25f;
            projAngle = 0;
            hitMove = 3.6f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*4);
			setAction(21);
			break;
		// Sword tier 2 spawns its projectile at the body, almost at ground level (x 0, y 0.1), and
		// shows a longer trail of 0.9 s.
		case "skilswd21":	
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0,0.10f);
			attDelayTime = 0.2f;
			attProjTime = 0.55f;
			projDelay = 0f;
			attSwingTime = 0.55f;
			chargeEmitScale = 0.3f;
			projTotal = 1;
			offset = new Vector3(0, 0, 1.0f);
			width = 0.6f;
            duration = 0.9f;
            hitMove = 0.9f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*2);
			setAction(21);
			
			break;
		case "skilswd22":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0, 0.1f);
			attDelayTime = 0.15f;
			attProjTime = 0.55f;
			projDelay = 0.15f;
			attSwingTime = 0.55f;
			chargeEmitScale = 0.6f;
			projTotal = 2;
			offset = new Vector3(0, 0, 2.0f);
			width = 1.2f;
            duration = 0.9f;
            projAngle = 0;
            hitMove = 1.2f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*2);
			setAction(21);
			
			break;
		case "skilswd23":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0,0.10f);
			attDelayTime = 0.1f;
			attProjTime = 0.55f;
			projDelay = 0.15f;
			attSwingTime = 0.55f;
			chargeEmitScale = 1f;
			projTotal = 3;
			offset = new Vector3(0, 0, 3.0f);
			width = 2.2f;
            duration = 0.9f;
            projAngle = 0;
            hitMove = 1.5f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*2);
			setAction(21);
			
			break;
		case "skilswd24":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0,0.10f);
			attDelayTime = 0.05f;
			attProjTime = 0.55f;
			projDelay = 0.1f;
			attSwingTime = 0.55f;
			chargeEmitScale = 2f;
			projTotal = 3;
			offset = new Vector3(0, 0, 4.0f);
			width = 3.2f;
            duration = 0.9f;
            projAngle = 0;
            hitMove = 1.8f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*3);
			setAction(21);
			
			break;
		// Sword tier 3 steps back and fires 1 to 3 projectiles without a trail; the two highest
		// levels space their shots 0.3 apart.
		case "skilswd31":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.70f,1.20f);
			attDelayTime = 0.4f;
			attProjTime = 0.6f;
			projDelay = 0f;
			attSwingTime = 0.9f;
			chargeEmitScale = 0.3f;
			projTotal = 1;
			hitMove = -0.7f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*2.5f);
			setAction(21);
			break;
		case "skilswd32":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.70f,1.20f);
			attDelayTime = 0.3f;
			attProjTime = 0.6f;
			projDelay = 0f;
			attSwingTime = 0.8f;
			chargeEmitScale = 0.6f;
			projTotal = 1;
			hitMove = -1f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*5);
			setAction(21);
			
			break;
		case "skilswd33":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.70f,1.20f);
			attDelayTime = 0.2f;
			attProjTime = 0.6f;
			projDelay = 0.3f;
			attSwingTime = 0.7f;
			chargeEmitScale = 1f;
			projTotal = 2;
			projAngle = 0;
			hitMove = -1.3f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*4);
			setAction(21);
			break;
		case "skilswd34":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(0.70f,1.20f);
			attDelayTime = 0.1f;
			attProjTime = 0.6f;
			projDelay = 0.3f;
			attSwingTime = 0.6f;
			chargeEmitScale = 2f;
			projTotal = 3;
			projAngle = 0;
			hitMove = -1.6f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*4);
			setAction(21);
			
			break;
		// Sword tier 4 refreshes the a timers through passiveInt 1 to 4 and requires a sword.
		case "skilswd41":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				setAction(0);
				return;
			}
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.4f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			chargeEmitScale = 0.3f;
			projTotal = 0;
			passiveInt = 1;
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilswd42":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				
				setAction(0);
				return;
			}
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.3f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			chargeEmitScale = 0.6f;
			projTotal = 0;
			passiveInt = 2;
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilswd43":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				
				setAction(0);
				return;
			}
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.2f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			chargeEmitScale = 1f;
			projTotal = 0;
			passiveInt = 3;
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilswd44":
			if(wepType != 0)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInSwd();
				setAction(0);
				return;
			}
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.1f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			chargeEmitScale = 2f;
			projTotal = 0;
			passiveInt = 4;
			hitMove = 0f;
			setAction(21);
			
			break;
		// Sword tier 5 refreshes the s timers through passiveInt 5 to 8 and has no weapon check,
		// so any weapon can use it.
		case "skilswd51":
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.4f;
			attProjTime = 0.3f;
			projDelay = 0f;
			attSwingTime = 0.3f;
			chargeEmitScale = 0.3f;
			projTotal = 0;
			passiveInt = 5;
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilswd52":
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.3f;
			attProjTime = 0.3f;
			projDelay = 0f;
			attSwingTime = 0.3f;
			chargeEmitScale = 0.6f;
			projTotal = 0;
			passiveInt = 6;
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilswd53":
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.2f;
			attProjTime = 0.3f;
			projDelay = 0f;
			attSwingTime = 0.3f;
			chargeEmitScale = 1f;
			projTotal = 0;
			passiveInt = 7;
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilswd54":
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.1f;
			attProjTime = 0.3f;
			projDelay = 0f;
			attSwingTime = 0.3f;
			chargeEmitScale = 2f;
			projTotal = 0;
			passiveInt = 8;
			hitMove = 0f;
			setAction(21);
			
			break;
		// Hammer tier 1 strikes once with damage multipliers of 4, 8 and 12; the top level instead
		// fires two projectiles at multiplier 9.
		case "skilham11":
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(1.5f,0.20f);
			attDelayTime = 0.2f;
			attProjTime = 0.6f;
			projDelay = 0f;
			attSwingTime = 0.9f;
			chargeEmitScale = 0.3f;
			projTotal = 1;
			offset = new Vector3(0, 0, 1.5f);
			width = 1.2f;
            duration = 0.6f;
            hitMove = 0.2f;
			// The basic and tier 1 hammer skills roll damMin to damMax, the same range as the
			// sword.
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*4);
			
			setAction(21);
			
			break;
		case "skilham12":
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(1.7f,0.20f);
			attDelayTime = 0.1f;
			attProjTime = 0.6f;
			projDelay = 0.07f;
			attSwingTime = 0.9f;
			chargeEmitScale = 0.6f;
			projTotal = 1;
			offset = new Vector3(0, 0, 1.7f);
			width = 1.5f;
            duration = 0.6f;
            hitMove = 0.2f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*8);
			
			setAction(21);
			
			break;
		case "skilham13":
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(2f,0.20f);
			attDelayTime = 0.05f;
			attProjTime = 0.6f;
			projDelay = 0.07f;
			attSwingTime = 0.8f;
			chargeEmitScale = 1f;
			projTotal = 1;
			offset = new Vector3(0, 0, 2.0f);
			width = 2.0f;
            duration = 0.6f;
            hitMove = 0.2f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*12);
			
			setAction(21);
			
			break;
		case "skilham14":
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(2.5f,0.20f);
			attDelayTime = 0.01f;
			attProjTime = 0.6f;
			projDelay = 0.07f;
			attSwingTime = 0.7f;
			chargeEmitScale = 2f;
			projTotal = 2;
			offset = new Vector3(0, 0, 2.5f);
			width = 2.7f;
            duration = 0.6f;
            projAngle = 0;
            hitMove = 0.2f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*9);
			
			setAction(21);
			
			break;
		// Hammer tier 2 widens its trail from 1.2 to 4.8 over a 1.2 s strike while moving forward.
		case "skilham21":	
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(2.5f,0.10f);
			attDelayTime = 0.4f;
			attProjTime = 1.2f;
			projDelay = 0f;
			attSwingTime = 1.5f;
			chargeEmitScale = 0.3f;
			projTotal = 1;
			offset = new Vector3(0, 0, 1.5f);
			width = 1.2f;
            duration = 1.2f;
            hitMove = 1.2f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*4);
			setAction(21);
			
			break;
		case "skilham22":
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(2.5f,0.10f);
			attDelayTime = 0.3f;
			attProjTime = 1.2f;
			projDelay = 0f;
			attSwingTime = 1.4f;
			chargeEmitScale = 0.6f;
			projTotal = 1;
			offset = new Vector3(0, 0, 1.5f);
			width = 2.4f;
            duration = 1.2f;
            hitMove = 1.5f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*7);
			setAction(21);
			
			break;
		case "skilham23":
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(2.5f,0.10f);
			attDelayTime = 0.2f;
			attProjTime = 1.2f;
			projDelay = 0f;
			attSwingTime = 1.3f;
			chargeEmitScale = 1f;
			projTotal = 1;
			offset = new Vector3(0, 0, 1.5f);
			width = 3.6f;
            duration = 1.2f;
            hitMove = 1.8f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*11);
			setAction(21);
			
			break;
		case "skilham24":
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(2.5f,0.10f);
			attDelayTime = 0.1f;
			attProjTime = 1.2f;
			projDelay = 0.07f;
			attSwingTime = 1.2f;
			chargeEmitScale = 2f;
			projTotal = 2;
			offset = new Vector3(0, 0, 1.5f);
			width = 4.8f;
            duration = 1.2f;
            projAngle = 0;
            hitMove = 2.1f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*8);
			
			setAction(21);
			
			break;
		// Hammer tier 3 fires 1 to 4 projectiles 0.1 apart, all at multiplier 8, while the forward
		// lunge rises from 1.6 to 3.4.
		case "skilham31":	
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(1f,0.40f);
			attDelayTime = 0.2f;
			attProjTime = 0.2f;
			projDelay = 0f;
			attSwingTime = 0.7f;
			chargeEmitScale = 0.3f;
			projTotal = 1;
			offset = new Vector3(0, 0, 1.5f);
			width = 1.2f;
            duration = 0.3f;
            hitMove = 1.6f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*8);
			
			setAction(21);
			
			break;
		case "skilham32":
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(1f,0.40f);
			attDelayTime = 0.15f;
			attProjTime = 0.2f;
			projDelay = 0.1f;
			attSwingTime = 0.6f;
			chargeEmitScale = 0.6f;
			projTotal = 2;
			offset = new Vector3(0, 0, 1.5f);
			width = 1.4f;
            duration = 0.4f;
            projAngle = 0;
            hitMove = 2.2f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*8);
			setAction(21);
			
			break;
		case "skilham33":
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(1f,0.40f);
			attDelayTime = 0.1f;
			attProjTime = 0.2f;
			projDelay = 0.1f;
			attSwingTime = 0.5f;
			chargeEmitScale = 1f;
			projTotal = 3;
			offset = new Vector3(0, 0, 1.5f);
			width = 1.6f;
            duration = 0.5f;
            projAngle = 0;
            hitMove = 2.8f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*8);
			setAction(21);
			
			break;
		case "skilham34":
			if(wepType != 2)
			{
				_fadeScript.fadeSpeed = 0.5f;
				_fadeScript.fadeInHam();
				setAction(0);
				return;
			}
			attS = skill;
			attackOffset = new Vector2(1f,0.40f);
			attDelayTime = 0.05f;
			attProjTime = 0.2f;
			projDelay = 0.1f;
			attSwingTime = 0.4f;
			chargeEmitScale = 2f;
			projTotal = 4;
			offset = new Vector3(0, 0, 1.5f);
			width = 1.8f;
            duration = 0.6f;
            projAngle = 0;
            hitMove = 3.4f;
			attPower = (int)(Random.Range(sleek.damMin, sleek.damMax+1)* scale*8);
			setAction(21);
			
			break;
		// Hammer tier 4 refreshes the h timers through passiveInt 9 to 12 and has no weapon check.
		// Its charge runs from 2 s at level 1 down to 0.5 s at level 4.
		case "skilham41":
			attS = skill;
			passiveBool = true;
			attDelayTime = 2f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			chargeEmitScale = 0.3f;
			projTotal = 0;
			passiveInt = 9;
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilham42":
			attS = skill;
			passiveBool = true;
			attDelayTime = 1.5f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			chargeEmitScale = 0.6f;
			projTotal = 0;
			passiveInt = 10;
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilham43":
			attS = skill;
			passiveBool = true;
			attDelayTime = 1f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			chargeEmitScale = 1f;
			projTotal = 0;
			passiveInt = 11;
			hitMove = 0f;
			setAction(21);
			
			break;
		case "skilham44":
			attS = skill;
			passiveBool = true;
			attDelayTime = 0.5f;
			attProjTime = 0.5f;
			projDelay = 0f;
			attSwingTime = 0.5f;
			chargeEmitScale = 2f;
			projTotal = 0;
			passiveInt = 12;
			hitMove = 0f;
			setAction(21);
			
			break;
		// Unknown skill names go to setAction(0), which frees btActive without running any phase.
		default:
			setAction(0);

			break;
		}

	}

	
	/// <summary>
	/// Advances the attack phases from actionCounter. Phase 21 charges until the speed-adjusted
	/// attDelayTime. Phase 22 moves the body, grants a buff or fires projectiles, and ends at
	/// attSwingTime. Phase 23 holds the charge clip for 0.5 s and then returns to 0. Phase 0 does
	/// nothing, though the counter keeps growing.
	/// </summary>
	void updateAction()
	{
		actionCounter += Time.deltaTime;
		// The charge threshold is attDelayTime*100/attSpeed. Example: attDelayTime 0.6 gives 0.4 s
		// with attSpeed 150 and stays 0.6 s with attSpeed 100.
		if(action == 21 && actionCounter >= attDelayTime * 100/sleek.attSpeed)
		{
			// setAction zeroes the counter, so the phase 22 block below already runs on this same
			// call with the counter at zero.
			setAction(22);
			
		}
		if(action == 22)
		{
			Vector3 moveDirec = transform.TransformDirection(Vector3.forward);
			// Lunges or steps back along the facing on every tick of the strike, at movSpeed times
			// hitMove.
			if(hitMove!=0f)
				cc.SimpleMove(moveDirec * Time.deltaTime * sleek.movSpeed * hitMove);
			// Buff skills grant their buff once, on the first tick the counter reaches
			// attProjTime.
			if(passiveBool && actionCounter >= attProjTime)
			{
				passiveBool=false;
				firepassive();
			}

			
			// At most one projectile goes out per tick. Each shot pulls the counter back by
			// projDelay, so the next shot waits until the counter climbs back to attProjTime.
			// Example, staff tier 1 level 2: attProjTime 0.1 and projDelay 0.05 give three shots
			// about 0.05 s apart. With a projDelay of 0, any remaining shots go out on consecutive
			// ticks.
			if(projCurrent < projTotal && actionCounter >= attProjTime)
			{
				actionCounter -= projDelay;
				if(projTotal != 0)
				fireproj();
			}
			
			// Checked after the shot logic, so because each shot moves the counter back, the
			// strike lasts attSwingTime plus projDelay for each shot. Example, sword tier 3 level
			// 3: 0.7 + 2*0.3 = 1.3 s.
			if(actionCounter >= attSwingTime)
			{
				setAction(23);
			}
		}
		// Recovery reissues the charge clip chosen in phase 21 on every tick, then returns to
		// phase 0, which releases btActive and sets the joystick flag.
		if(action == 23)
		{
			switch(attS)
			{
			case "emptySwd":
				animation.CrossFade("attswd0", 0.3f);
				break;
			case "emptyStf":
				animation.CrossFade("attstf0", 0.3f);
				break;
			case "emptyHam":
				animation.CrossFade("attswd0", 0.3f);
				break;
			case "emptyGun":
				animation.CrossFade("attstf0", 0.3f);
				break;
			case "skilswd11":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd12":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd13":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd14":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd21":	
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd22":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd23":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd24":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd31":
				animation.CrossFade("stf20", 0.3f);
				break;
			case "skilswd32":
				animation.CrossFade("stf20", 0.3f);
				break;
			case "skilswd33":
				animation.CrossFade("stf20", 0.3f);
				break;
			case "skilswd34":
				animation.CrossFade("stf20", 0.3f);
				break;
			case "skilswd41":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd42":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd43":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd44":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd51":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd52":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd53":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilswd54":
				animation.CrossFade("swd0", 0.3f);
				break;
			case "skilstf11":
				animation.CrossFade("attstf0", 0.3f);
				break;
			case "skilstf12":
				animation.CrossFade("attstf0", 0.3f);
				break;
			case "skilstf13":
				animation.CrossFade("attstf0", 0.3f);
				break;
			case "skilstf14":
				animation.CrossFade("attstf0", 0.3f);
				break;
			case "skilstf21":
				animation.CrossFade("stf20", 0.3f);
				break;
			case "skilstf22":
				animation.CrossFade("stf20", 0.3f);
				break;
			case "skilstf23":
				animation.CrossFade("stf20", 0.3f);
				break;	
			case "skilstf24":
				animation.CrossFade("stf20", 0.3f);
				break;
			case "skilstf31":
				animation.CrossFade("stf3", 0.3f);
				break;
			case "skilstf32":
				animation.CrossFade("stf3", 0.3f);
				break;
			case "skilstf33":
				animation.CrossFade("stf3", 0.3f);
				break;
			case "skilstf34":
				animation.CrossFade("stf3", 0.3f);
				break;
			case "skilstf41":
				animation.CrossFade("stf40", 0.3f);
				break;
			case "skilstf42":
				animation.CrossFade("stf40", 0.3f);
				break;
			case "skilstf43":
				animation.CrossFade("stf40", 0.3f);
				break;
			case "skilstf44":
				animation.CrossFade("stf40", 0.3f);
				break;
			case "skilham11":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham12":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham13":
				animation.CrossFade("ham0", 0.3f);
				break;	
			case "skilham14":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham21":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham22":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham23":
				animation.CrossFade("ham0", 0.3f);
				break;		
			case "skilham24":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham31":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham32":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham33":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham34":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham41":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham42":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham43":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilham44":
				animation.CrossFade("ham0", 0.3f);
				break;
			case "skilgun11":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun12":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun13":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun14":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun21":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun22":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun23":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun24":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun31":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun32":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun33":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun34":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun41":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun42":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun43":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun44":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun51":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun52":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun53":
				animation.CrossFade("gun0", 0.3f);
				break;
			case "skilgun54":
				animation.CrossFade("gun0", 0.3f);
				break;
			default:
				break;
			}
			
			// Recovery is a fixed 0.5 s for every skill and does not depend on attack speed.
			if(actionCounter >= 0.5f)
			{
				setAction(0);
			}
		}
	}

	/// <summary>
	/// Switches phase and does the one-time work of entering it. Phase 0 releases the attack, 21
	/// starts the charge clip and hand glow, and 22 plays the strike clip and spawns weapon trails.
	/// </summary>
	void setAction(int newAction)
	{
		// Every phase change stops the audio source and zeroes the counter, which also cuts
		// footsteps as soon as an attack starts.
		audio.Stop();
		action = newAction;
		actionCounter = 0;
		if(action == 0)
		{
			// Clearing projCurrent here makes the next skill start again from fan slot 0. Setting
			// isResetPreviously to true hands FixedUpdate over to the scripted and idle branch.
			projCurrent = 0;
			joy.isResetPreviously = true;
			btActive = false;
		}
		
		if(action==21)
		{
			// Picks the charge clip for the skill family and the tint of the hand glow. The basic
			// attacks and staff tier 1 get their own tints; the rest share one.
			switch(attS)
			{
			case "emptySwd":
				animation.CrossFade("attswd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "emptyStf":
				animation.CrossFade("attstf0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.3f));
				break;
			case "emptyHam":
				animation.CrossFade("attswd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "emptyGun":
				animation.CrossFade("attstf0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.3f, 0.5f, 0.6f, 0.6f));
				break;
			case "skilswd11":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd12":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd13":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd14":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd21":	
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd22":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd23":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd24":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd31":
				animation.CrossFade("stf20", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd32":
				animation.CrossFade("stf20", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd33":
				animation.CrossFade("stf20", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd34":
				animation.CrossFade("stf20", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd41":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd42":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd43":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd44":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd51":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd52":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd53":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilswd54":
				animation.CrossFade("swd0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf11":
				animation.CrossFade("attstf0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.3f, 0.1f, 0.0f, 0.6f));
				break;
			case "skilstf12":
				animation.CrossFade("attstf0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.3f, 0.1f, 0.0f, 0.6f));
				break;
			case "skilstf13":
				animation.CrossFade("attstf0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.3f, 0.1f, 0.0f, 0.6f));
				break;
			case "skilstf14":
				animation.CrossFade("attstf0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.3f, 0.1f, 0.0f, 0.6f));
				break;
			case "skilstf21":
				animation.CrossFade("stf20", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf22":
				animation.CrossFade("stf20", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf23":
				animation.CrossFade("stf20", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;	
			case "skilstf24":
				animation.CrossFade("stf20", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf31":
				animation.CrossFade("stf3", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf32":
				animation.CrossFade("stf3", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf33":
				animation.CrossFade("stf3", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf34":
				animation.CrossFade("stf3", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf41":
				animation.CrossFade("stf40", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf42":
				animation.CrossFade("stf40", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf43":
				animation.CrossFade("stf40", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilstf44":
				animation.CrossFade("stf40", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham11":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham12":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham13":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;	
			case "skilham14":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham21":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham22":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham23":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;		
			case "skilham24":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham31":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham32":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham33":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham34":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham41":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham42":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham43":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilham44":
				animation.CrossFade("ham0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun11":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun12":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun13":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun14":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;	
			case "skilgun21":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun22":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun23":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun24":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;	
			case "skilgun31":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun32":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun33":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun34":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun41":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun42":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun43":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun44":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun51":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun52":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun53":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			case "skilgun54":
				animation.CrossFade("gun0", 0.3f);
				effectHand.renderer.material.SetColor("_TintColor",new Color(0.1f, 0.1f, 0.1f, 0.6f));
				break;
			default:
				break;
			}
			
			// The hand emitter runs for the whole charge with a fixed particle size of
			// chargeEmitScale, and phase 22 turns it off.
			effectHand.GetComponent<ParticleEmitter>().emit = true;
			effectHand.GetComponent<ParticleEmitter>().minSize = effectHand.GetComponent<ParticleEmitter>().maxSize = chargeEmitScale;
		}
		
		if(action == 22)
		{
			effectHand.GetComponent<ParticleEmitter>().emit = false;
			// Picks the strike clip for each skill. The basic sword attack and the sword tier 1
			// and 2, hammer tier 1 to 3 and gun tier 3 skills also spawn a weapon trail from
			// Resources at the world origin, handing it the hand bone and the skill's offset,
			// width and duration.
			switch(attS)
			{
			case "emptySwd":
				animation.CrossFade("attswd1", 0.2f);
				GameObject trail = Instantiate(Resources.Load("projectile/attackTrail"),Vector3.zero,Quaternion.identity) as GameObject;
				trail.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "emptyStf":
				animation.CrossFade("attstf1", 0.1f);
				break;
			case "emptyHam":
				animation.CrossFade("attswd1", 0.2f);
				break;
			case "emptyGun":
				animation.CrossFade("attstf1", 0.2f);
				break;
			case "skilswd11":
				animation.CrossFade("swd1", 0.1f);
                GameObject trail0 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail0.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilswd12":
				animation.CrossFade("swd1", 0.1f);
                GameObject trail1 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail1.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilswd13":
				animation.CrossFade("swd1", 0.1f);
                GameObject trail2 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail2.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilswd14":
				animation.CrossFade("swd1", 0.1f);
                GameObject trail3 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail3.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilswd21":	
				animation.CrossFade("swd2", 0.1f);
                GameObject trail4 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail4.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilswd22":
				animation.CrossFade("swd2", 0.1f);
                GameObject trail5 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail5.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilswd23":
				animation.CrossFade("swd2", 0.1f);
                GameObject trail6 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail6.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilswd24":
				animation.CrossFade("swd2", 0.1f);
                GameObject trail7 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail7.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilswd31":
				animation.CrossFade("swd3", 0.1f);
				break;
			case "skilswd32":
				animation.CrossFade("swd3", 0.1f);
				break;
			case "skilswd33":
				animation.CrossFade("swd3", 0.1f);
				break;
			case "skilswd34":
				animation.CrossFade("swd3", 0.1f);
				break;
			case "skilswd41":
				animation.CrossFade("swd4", 0.1f);
				break;
			case "skilswd42":
				animation.CrossFade("swd4", 0.1f);
				break;
			case "skilswd43":
				animation.CrossFade("swd4", 0.1f);
				break;
			case "skilswd44":
				animation.CrossFade("swd4", 0.1f);
				break;
			case "skilswd51":
				animation.CrossFade("swd5", 0.1f);
				break;
			case "skilswd52":
				animation.CrossFade("swd5", 0.1f);
				break;
			case "skilswd53":
				animation.CrossFade("swd5", 0.1f);
				break;
			case "skilswd54":
				animation.CrossFade("swd5", 0.1f);
				break;
			case "skilstf11":
				animation.CrossFade("attstf1", 0.1f);
				break;
			case "skilstf12":
				animation.CrossFade("attstf1", 0.1f);
				break;
			case "skilstf13":
				animation.CrossFade("attstf1", 0.1f);
				break;
			case "skilstf14":
				animation.CrossFade("attstf1", 0.1f);
				break;
			case "skilstf21":
				animation.CrossFade("stf21", 0.1f);
				break;
			case "skilstf22":
				animation.CrossFade("stf21", 0.1f);
				break;
			case "skilstf23":
				animation.CrossFade("stf21", 0.1f);
				break;	
			case "skilstf24":
				animation.CrossFade("stf21", 0.1f);
				break;
			case "skilstf31":
				animation.CrossFade("stf3", 0.1f);
				break;
			case "skilstf32":
				animation.CrossFade("stf3", 0.1f);
				break;
			case "skilstf33":
				animation.CrossFade("stf3", 0.1f);
				break;
			case "skilstf34":
				animation.CrossFade("stf3", 0.1f);
				break;
			case "skilstf41":
				animation.CrossFade("stf41", 0.1f);
				break;
			case "skilstf42":
				animation.CrossFade("stf41", 0.1f);
				break;
			case "skilstf43":
				animation.CrossFade("stf41", 0.1f);
				break;
			case "skilstf44":
				animation.CrossFade("stf41", 0.1f);
				break;
			case "skilham11":
				animation.CrossFade("ham1", 0.1f);
                GameObject trail8 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail8.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilham12":
				animation.CrossFade("ham1", 0.1f);
                GameObject trail9 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail9.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilham13":
				animation.CrossFade("ham1", 0.1f);
                GameObject trail10 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail10.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;	
			case "skilham14":
				animation.CrossFade("ham1", 0.1f);
                GameObject trail11 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail11.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilham21":
				animation.CrossFade("ham2", 0.1f);
                GameObject trail12 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail12.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilham22":
				animation.CrossFade("ham2", 0.1f);
                GameObject trail13 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail13.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilham23":
				animation.CrossFade("ham2", 0.1f);
                GameObject trail14 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail14.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;		
			case "skilham24":
				animation.CrossFade("ham2", 0.1f);
                GameObject trail15 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail15.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilham31":
				animation.CrossFade("ham3", 0.1f);
                GameObject trail16 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail16.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilham32":
				animation.CrossFade("ham3", 0.1f);
                GameObject trail17 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail17.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilham33":
				animation.CrossFade("ham3", 0.1f);
                GameObject trail18 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail18.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilham34":
				animation.CrossFade("ham3", 0.1f);
                GameObject trail19 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail19.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilham41":
				animation.CrossFade("ham4", 0.1f);
				break;
			case "skilham42":
				animation.CrossFade("ham4", 0.1f);
				break;
			case "skilham43":
				animation.CrossFade("ham4", 0.1f);
				break;
			case "skilham44":
				animation.CrossFade("ham4", 0.1f);
				break;
			case "skilgun11":
				animation.CrossFade("gun1", 0.1f);
				break;
			case "skilgun12":
				animation.CrossFade("gun1", 0.1f);
				break;
			case "skilgun13":
				animation.CrossFade("gun1", 0.1f);
				break;
			case "skilgun14":
				animation.CrossFade("gun1", 0.1f);
				break;
			case "skilgun21":
				animation.CrossFade("gun2", 0.1f);
				break;
			case "skilgun22":
				animation.CrossFade("gun2", 0.1f);
				break;
			case "skilgun23":
				animation.CrossFade("gun2", 0.1f);
				break;
			case "skilgun24":
				animation.CrossFade("gun2", 0.1f);
				break;
			case "skilgun31":
				animation.CrossFade("gun3", 0.1f);
                GameObject trail20 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail20.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilgun32":
				animation.CrossFade("gun3", 0.1f);
                GameObject trail21 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail21.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilgun33":
				animation.CrossFade("gun3", 0.1f);
                GameObject trail22 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail22.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilgun34":
				animation.CrossFade("gun3", 0.1f);
                GameObject trail23 = Instantiate(Resources.Load("projectile/attackTrail"), Vector3.zero, Quaternion.identity) as GameObject;
                trail23.GetComponent<enAttackTrail>().startUp(holder, offset, width, duration);
				break;
			case "skilgun41":
				animation.CrossFade("gun4", 0.1f);
				break;
			case "skilgun42":
				animation.CrossFade("gun4", 0.1f);
				break;
			case "skilgun43":
				animation.CrossFade("gun4", 0.1f);
				break;
			case "skilgun44":
				animation.CrossFade("gun4", 0.1f);
				break;
			case "skilgun51":
				animation.CrossFade("gun5", 0.1f);
				break;
			case "skilgun52":
				animation.CrossFade("gun5", 0.1f);
				break;
			case "skilgun53":
				animation.CrossFade("gun5", 0.1f);
				break;
			case "skilgun54":
				animation.CrossFade("gun5", 0.1f);
				break;
			default:
				break;
			}
		}
	
	}
	
	/// <summary>
	/// Spawns one projectile of the current skill at the offset spawn point. It turns the
	/// projectile to its fan slot around the aim direction, starts it with difficulty-scaled
	/// damage, and then counts it in projCurrent.
	/// </summary>
	void fireproj()
	{
		// Outgoing damage scales the opposite way from hit: difficulty 0 doubles it, 1 keeps it,
		// and other values cut it to 0.6. Example: an attPower of 90 becomes 180, 90 or 54.
		int diff = PlayerPrefs.GetInt("difficult");
		float diffScale;
		
		if(diff == 0)
			diffScale = 2.0f;
		else if(diff == 1)
			diffScale = 1.0f;
		else
			diffScale = 0.6f;
		
		int fanSlot;
		bool grenadeBool = false;
		// Fan slot from the shot index: 0, 1, -1, 2, -2 and so on up to -5 for the eleventh shot,
		// then 0 again. The yaw offset is projAngle times the slot, so five shots at projAngle 7
		// fly at 0, 7, -7, 14 and -14 degrees.
		switch(projCurrent)
		{
		case 0:
			fanSlot = 0;
			
			break;
		case 1:
			fanSlot = 1;
			break;
		case 2:
			fanSlot = -1;
			
			// The third shot of a gun tier 3 skill loads the prefab named with a b suffix, while
			// keeping fan slot -1.
			if(attS == "skilgun31"|| 
			   attS == "skilgun32"|| 
			   attS == "skilgun33"|| 
			   attS == "skilgun34")
			{
				grenadeBool = true;
			}
			break;
		case 3:
			fanSlot = 2;
			break;
		case 4:
			fanSlot = -2;
			break;
		case 5:
			fanSlot = 3;
			break;
		case 6:
			fanSlot = -3;
			break;
		case 7:
			fanSlot = 4;
			break;
		case 8:
			fanSlot = -4;
			break;
		case 9:
			fanSlot = 5;
			break;
		case 10:
			fanSlot = -5;
			break;
		default:
			fanSlot = 0;
			break;
		}
		
		// Spawn point: attackOffset.x along the body's forward axis plus attackOffset.y straight
		// up.
		projPos = transform.position + transform.forward * attackOffset.x + Vector3.up * attackOffset.y;
		GameObject attack;
		
		if(!grenadeBool)
		{
			// The prefab path is projectile/ followed by the skill key, so every skill key that
			// fires needs a prefab with that exact name.
			attack = Instantiate(Resources.Load("projectile/" + attS), projPos, Quaternion.identity)as GameObject;
		}
		else
		{
			attack = Instantiate(Resources.Load("projectile/" + attS+"b"), projPos, Quaternion.identity)as GameObject;
		}
		
		
		
		if(targetEn != null)
		{
			
			// Aims from 1.2 above the character's origin toward 0.5 below the target's head child,
			// using the target's own x and z.
			Vector3 aimDirection = new Vector3(targetEn.position.x, targetEn.FindChild("head").position.y-0.5f, targetEn.position.z) - new Vector3(transform.position.x, transform.position.y + 1.2f, transform.position.z);
			
			aimRotation = Quaternion.LookRotation(aimDirection);
			// Keeps the aim's pitch and roll and adds the fan yaw, so fanned shots still tilt
			// toward the target.
			attack.transform.rotation = Quaternion.Euler(new Vector3 (aimRotation.eulerAngles.x, aimRotation.eulerAngles.y + (projAngle * fanSlot), aimRotation.eulerAngles.z));
			// Passes true, the damage truncated to an int, the projectile's forward direction, its
			// rotation and the shooter's position.
			attack.GetComponent<enAttackProjectile>().startUp(true, (int)(attPower *diffScale),attack.transform.forward, attack.transform.rotation, transform.position);
			
		}
		else
		{
			// Without a target, the shot follows the body's own facing plus the fan yaw.
			attack.transform.rotation = Quaternion.Euler(new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y + (projAngle * fanSlot), transform.eulerAngles.z));
			attack.GetComponent<enAttackProjectile>().startUp(true, (int)(attPower * diffScale),attack.transform.forward, attack.transform.rotation, transform.position);
		}
		
		// Incremented after spawning, so the fan slot above matches the order of the shot.
		projCurrent ++;
	}
	
	/// <summary>
	/// Plays the level-up sound and refreshes one buff timer chosen by passiveInt. Each tier adds
	/// its duration and clamps to that same value, so from any non-negative timer the result is the
	/// full duration: an a1Time of 2 becomes 7 and is clamped to 5. Values outside 1 to 16 change
	/// no timer.
	/// </summary>
	void firepassive()
	{
		sleek.LvUpSound();
		
		switch(passiveInt)
		{
			
		// Tier durations are 5, 7, 10 and 15; the same pattern repeats for the s, h and c timers
		// below.
		case 1:
			sleek.a1Time += 5;
			if(sleek.a1Time > 5)
				sleek.a1Time = 5;
			break;
		case 2:
			sleek.a2Time += 7;
			if(sleek.a2Time > 7)
				sleek.a2Time = 7;
			break;
		case 3:
			sleek.a3Time += 10;
			if(sleek.a3Time > 10)
				sleek.a3Time = 10;
			break;
		case 4:
			sleek.a4Time += 15;
			if(sleek.a4Time > 15)
				sleek.a4Time = 15;
			break;
		// The s timers feed both the sParticle size and the run multiplier in MovePlayer.
		case 5:
			sleek.s1Time += 5;
			if(sleek.s1Time > 5)
				sleek.s1Time = 5;
			break;
		case 6:
			sleek.s2Time += 7;
			if(sleek.s2Time > 7)
				sleek.s2Time = 7;
			break;
		case 7:
			sleek.s3Time += 10;
			if(sleek.s3Time > 10)
				sleek.s3Time = 10;
			break;
		case 8:
			sleek.s4Time += 15;
			if(sleek.s4Time > 15)
				sleek.s4Time = 15;
			break;
		// In this class the h timers feed only the shild particle.
		case 9:
			sleek.h1Time += 5;
			if(sleek.h1Time > 5)
				sleek.h1Time = 5;
			break;
		case 10:
			sleek.h2Time += 7;
			if(sleek.h2Time > 7)
				sleek.h2Time = 7;
			break;
		case 11:
			sleek.h3Time += 10;
			if(sleek.h3Time >10)
				sleek.h3Time = 10;
			break;
		case 12:
			sleek.h4Time += 15;
			if(sleek.h4Time > 15)
				sleek.h4Time = 15;
			break;
		// In this class the c timers feed only the critical particle.
		case 13:
			sleek.c1Time += 5;
			if(sleek.c1Time > 5)
				sleek.c1Time = 5;
			break;
		case 14:
			sleek.c2Time += 7;
			if(sleek.c2Time > 7)
				sleek.c2Time = 7;
			break;
		case 15:
			sleek.c3Time += 10;
			if(sleek.c3Time > 10)
				sleek.c3Time = 10;
			break;
		case 16:
			sleek.c4Time += 15;
			if(sleek.c4Time > 15)
				sleek.c4Time = 15;
			break;
			
			
		default:
			break;
		}
	}
}
