/*
 * Runs one attack object, fired by the hero or by an enemy, from spawn until it is removed.
 * Whoever spawns it calls startUp once. startUp reads the instance name, which includes Unity's
 * "(Clone)" suffix, and sets damage, knockback length, penetration, flight speed, growth and
 * visual effects from it. Update moves the flying names each frame and calls kill when their time
 * runs out; names not listed there are killed after 0.1 seconds. OnTriggerEnter handles contacts:
 * enemy shots roll a dodge and hero shots roll a critical, both against the stats in the shared
 * SleekInventory. kill turns off the collider and the effects, and Update destroys the object one
 * second later.
 */
using UnityEngine;

/// <summary>
/// All settings are keyed on transform.name, so a prefab renamed without the matching case in
/// startUp, Update and kill falls through to the default behaviour.
/// </summary>
public class enAttackProjectile : MonoBehaviour {

	/// <summary>
	/// Set from startUp's hrBool. When false, OnTriggerEnter looks for an hrAction target; when
	/// true, it looks for enAi targets and enemy projectiles.
	/// </summary>
	private bool heroBool;
	/// <summary>
	/// When true, the attack flies each frame, stops on breakables and scenery walls, and is
	/// reported as a projectile to both hit methods.
	/// </summary>
	public bool projBool; // is it a projectile

	/// <summary>
	/// Left at 0 except for the skilstf31-44 names, which set 1 to 4. It is passed unchanged to
	/// hrAction.hit and enAi.hit.
	/// </summary>
	private int addType; // does it buff or debuff


	/// <summary>
	/// When false, a hero attack is killed by its first enemy hit. When true, it keeps flying and
	/// can hit more enemies until its lifetime ends.
	/// </summary>
	private bool penet;//is the attack penetrating
	/// <summary>
	/// Starts true, so the first "wal" trigger only clears it. A flying projectile is killed by its
	/// second wall contact.
	/// </summary>
	private bool wallBool=true;//when projectile hits a wall

	public AudioClip startSound;
	public AudioClip hitSound;
	/// <summary>
	/// Passed to the hit methods of heroes and enemies as the attacker's position.
	/// </summary>
	private Vector3 enPosition; //position of enemy who fired this projectile

	/// <summary>
	/// Set in startUp as moveDir times a multiplier, and added in Update as deltaTime*speed. For
	/// example, with a unit moveDir, skilgun14 moves 25 units per second and covers about 75 units
	/// in its 3-second life.
	/// </summary>
	private Vector3 speed; //speed of a projectile, per second
	/// <summary>
	/// Growth factor used by updateScale. It starts at 0.5 and is clamped at 1.
	/// </summary>
	private float scale=0.5f; //initial scale of a projectile
	/// <summary>
	/// Final uniform localScale once scale reaches 1. Names that never set it keep 0, but only
	/// names that call updateScale use it.
	/// </summary>
	private float scaleEnd; // maximum size of the projectile
	/// <summary>
	/// Amount added to scale per second in updateScale.
	/// </summary>
	private float scaleSpeed; //scale growth speed of a projectile


	/// <summary>
	/// Child transform ("meteorSpray" or "barbTrail") found in startUp. kill uses it for every name
	/// listed in kill's switch, so each of those names must assign it in startUp first.
	/// </summary>
	Transform effect;

	/// <summary>
	/// Also read by kill and OnTriggerEnter, so contacts and repeated kills are ignored once the
	/// object leaves state 0.
	/// </summary>
	private int action=0;//0 when projectile is flying, 1 when it does nothing but wait to disappear
	/// <summary>
	/// Counts seconds since startUp in state 0, and since kill in state 1, because kill resets it
	/// to 0.
	/// </summary>
	private float actionCounter;//timer for action

	/// <summary>
	/// Passed only to enAi.hit. Hits on heroes do not use it.
	/// </summary>
	private float slipLeng; // slip length addition

	/// <summary>
	/// Copied from startUp's power argument for every named case. An unrecognised name leaves it at
	/// 0.
	/// </summary>
	private int attackPower;//attackPower of a projectile

	/// <summary>
	/// Instantiated at each contact point. OnTriggerEnter tints it through "_TintColor" and, for
	/// enemy and scenery hits, sets its ParticleEmitter sizes.
	/// </summary>
	public GameObject hitEffectObj;// effect spawned when something is hit

	private Color hitEffectColor;

	/// <summary>
	/// Shared stats object found in startUp. It holds avoid and critical chances, consumable
	/// timers, streak counters and damagemax. OnTriggerEnter reads and writes these, so startUp
	/// must run before any contact.
	/// </summary>
	private SleekInventory _sleek;

	private hrAction _hrActionScript;
	private enAi _enAiScript;
	private bgBreak _bgBreakScript;
	/// <summary>
	/// Holds the other projectile's component when a hero attack touches another projectile, so
	/// that kill can be called on it.
	/// </summary>
	private enAttackProjectile _projectileScript;

	/// <summary>
	/// Must be called once, right after instantiation and before the first trigger or Update that
	/// needs its fields. Each case sets attackPower and slipLeng. Flying cases also set projBool,
	/// speed and (for growing shots) scaleEnd and scaleSpeed, and they prepare the child effect.
	/// Because the switch covers all of this setup, a new attack needs matching cases here, in
	/// Update and, if it has an effect, in kill.
	/// </summary>
	public void startUp(bool hrBool, int power, Vector3 moveDir, Quaternion rot, Vector3 enPos){
		// The start sound plays only when the stored "effect" preference equals 1. Any other
		// value, including an unset key (which reads as 0), keeps it silent.
		if (PlayerPrefs.GetInt("effect")==1){
			audio.PlayOneShot(startSound);
		}
		// Searches the scene on every spawn. If no SleekInventory exists, the field stays null.
		_sleek=FindObjectOfType( typeof(SleekInventory) ) as SleekInventory;
		heroBool = hrBool;
		transform.rotation=rot;
		enPosition=enPos;
		// In C# the position of default in a switch does not matter. It matches any name not
		// listed below and leaves every setting at its field default.
		switch(transform.name){
		//sword projectiles
		default:break;
		// Sword strikes skilswd11-14 neither fly nor penetrate. Only their knockback grows: 6, 9,
		// 12, 15.
		case "skilswd11(Clone)":attackPower=power;slipLeng=6;break;
		case "skilswd12(Clone)":attackPower=power;slipLeng=9;break;
		case "skilswd13(Clone)":attackPower=power;slipLeng=12;break;
		case "skilswd14(Clone)":attackPower=power;slipLeng=15;break;
		// skilswd21-24 add penetration, so one strike can reach several enemies during its
		// 0.1-second life.
		case "skilswd21(Clone)":attackPower=power;slipLeng=12;penet=true;break;
		case "skilswd22(Clone)":attackPower=power;slipLeng=16;penet=true;break;
		case "skilswd23(Clone)":attackPower=power;slipLeng=20;penet=true;break;
		case "skilswd24(Clone)":attackPower=power;slipLeng=24;penet=true;break;

		// skilswd31-34 fly at 4, 6, 8 and 10 times moveDir. Their spray particles are scaled by
		// 0.4, 0.6, 0.8 and 1.0, so higher tiers look bigger.
		case "skilswd31(Clone)":attackPower=power;slipLeng=12;penet=true;projBool=true;scaleEnd=0.5f;scaleSpeed=1f;speed=moveDir*4;
			// ParticleEmitter sizes are multiplied here, not assigned, so the factor applies to
			// the prefab's own sizes.
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=0.4f;effect.GetComponent<ParticleEmitter>().maxSize*=0.4f;
			// worldVelocity gives the spray a drift of 3.5 times the firing direction.
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilswd32(Clone)":attackPower=power;slipLeng=18;penet=true;projBool=true;scaleEnd=0.5f;scaleSpeed=1f;speed=moveDir*6;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=0.6f;effect.GetComponent<ParticleEmitter>().maxSize*=0.6f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilswd33(Clone)":attackPower=power;slipLeng=24;penet=true;projBool=true;scaleEnd=0.5f;scaleSpeed=1f;speed=moveDir*8;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=0.8f;effect.GetComponent<ParticleEmitter>().maxSize*=0.8f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilswd34(Clone)":attackPower=power;slipLeng=30;penet=true;projBool=true;scaleEnd=0.5f;scaleSpeed=1f;speed=moveDir*10;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1.0f;effect.GetComponent<ParticleEmitter>().maxSize*=1.0f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		
		//hammer projectiles
		case "skilham11(Clone)":attackPower=power;slipLeng=10;penet=true;break;
		case "skilham12(Clone)":attackPower=power;slipLeng=12;penet=true;break;
		case "skilham13(Clone)":attackPower=power;slipLeng=14;penet=true;break;
		case "skilham14(Clone)":attackPower=power;slipLeng=16;penet=true;break;
		case "skilham21(Clone)":attackPower=power;slipLeng=18;penet=true;break;
		case "skilham22(Clone)":attackPower=power;slipLeng=24;penet=true;break;
		case "skilham23(Clone)":attackPower=power;slipLeng=30;penet=true;break;
		case "skilham24(Clone)":attackPower=power;slipLeng=36;penet=true;break;
		case "skilham31(Clone)":attackPower=power;slipLeng=6;penet=true;break;
		case "skilham32(Clone)":attackPower=power;slipLeng=8;penet=true;break;
		case "skilham33(Clone)":attackPower=power;slipLeng=10;penet=true;break;
		case "skilham34(Clone)":attackPower=power;slipLeng=12;penet=true;break;

		//staff projectiles
		case "skilstf11(Clone)":attackPower=power;slipLeng=12;projBool=true;scaleEnd=0.5f;scaleSpeed=1f;speed=moveDir*4;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilstf12(Clone)":attackPower=power;slipLeng=16;projBool=true;scaleEnd=0.5f;scaleSpeed=1f;speed=moveDir*4;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilstf13(Clone)":attackPower=power;slipLeng=20;projBool=true;scaleEnd=0.5f;scaleSpeed=1f;speed=moveDir*4;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilstf14(Clone)":attackPower=power;slipLeng=24;projBool=true;scaleEnd=0.5f;scaleSpeed=1f;speed=moveDir*6;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		// skilstf21-24 do not fly. Instead they replace the rotation set above with a quaternion
		// built from rot's parts.
		case "skilstf21(Clone)":attackPower=power;slipLeng=12;penet=true;
			// The new x is 0, y keeps rot.y, z takes rot.x and w keeps rot.w. rot.z is dropped.
			transform.rotation=new Quaternion(0,rot.y,rot.x,rot.w);	break;
		case "skilstf22(Clone)":attackPower=power;slipLeng=18;penet=true;
			transform.rotation=new Quaternion(0,rot.y,rot.x,rot.w);	break;
		case "skilstf23(Clone)":attackPower=power;slipLeng=26;penet=true;
			transform.rotation=new Quaternion(0,rot.y,rot.x,rot.w);	break;
		case "skilstf24(Clone)":attackPower=power;slipLeng=36;penet=true;
			transform.rotation=new Quaternion(0,rot.y,rot.x,rot.w);	break;

		// The barbed staff shots give each hit an addType of 1, and skilstf34 gives 2. The trail
		// child is started with width 0.15 and no offset, using enAttackTrail's startUp.
		case "skilstf31(Clone)":attackPower=power;slipLeng=4;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*6;
			addType=1;effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.15f,0);
			break;
		case "skilstf32(Clone)":attackPower=power;slipLeng=6;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*6;
			addType=1;effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.15f,0);
			break;
		case "skilstf33(Clone)":attackPower=power;slipLeng=8;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*6;
			addType=1;effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.15f,0);
			break;
		case "skilstf34(Clone)":attackPower=power;slipLeng=10;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*8;
			addType=2;effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.15f,0);
			break;
		// skilstf41-44 move slowly (1 to 4 times moveDir), knock back 0, and grow to scaleEnd 1 to
		// 4. Their life is 8 seconds in Update. addType is 3, or 4 for the top tier.
		case "skilstf41(Clone)":attackPower=power;slipLeng=0;projBool=true;scaleEnd=1f;scaleSpeed=1f;speed=moveDir*1;
			addType=3;effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.05f,0);
			break;
		case "skilstf42(Clone)":attackPower=power;slipLeng=0;projBool=true;scaleEnd=2f;scaleSpeed=1f;speed=moveDir*2;
			addType=3;effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.05f,0);
			break;
		case "skilstf43(Clone)":attackPower=power;slipLeng=0;projBool=true;scaleEnd=3f;scaleSpeed=1f;speed=moveDir*3;
			addType=3;effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.05f,0);
			break;
		case "skilstf44(Clone)":attackPower=power;slipLeng=0;projBool=true;scaleEnd=4f;scaleSpeed=1f;speed=moveDir*4;
			addType=4;effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.05f,0);
			break;
			
		//gun projectiles
		case "skilgun11(Clone)":attackPower=power;slipLeng=2;penet=true;projBool=true;speed=moveDir*10;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun12(Clone)":attackPower=power;slipLeng=4;penet=true;projBool=true;speed=moveDir*15;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun13(Clone)":attackPower=power;slipLeng=6;penet=true;projBool=true;speed=moveDir*20;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun14(Clone)":attackPower=power;slipLeng=8;penet=true;projBool=true;speed=moveDir*25;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun21(Clone)":attackPower=power;slipLeng=4;penet=true;projBool=true;speed=moveDir*10;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun22(Clone)":attackPower=power;slipLeng=8;penet=true;projBool=true;speed=moveDir*15;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun23(Clone)":attackPower=power;slipLeng=12;penet=true;projBool=true;speed=moveDir*20;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun24(Clone)":attackPower=power;slipLeng=16;penet=true;projBool=true;speed=moveDir*25;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		// skilgun31-34, without the b suffix, do not fly and use Update's 0.1-second default life.
		// The b variants below are the flying shots.
		case "skilgun31(Clone)":attackPower=power;slipLeng=9;penet=true;break;
		case "skilgun32(Clone)":attackPower=power;slipLeng=12;penet=true;break;
		case "skilgun33(Clone)":attackPower=power;slipLeng=15;penet=true;break;
		case "skilgun34(Clone)":attackPower=power;slipLeng=18;penet=true;break;
		// The trailing "b" sets these names apart from skilgun31-34 above. OnTriggerEnter also
		// checks characters 4-7 ("gun3" here, "gun4" below), which decides whether the shot
		// survives cancelling an enemy projectile.
		case "skilgun31b(Clone)":attackPower=power;slipLeng=18;penet=true;projBool=true;speed=moveDir*10;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun32b(Clone)":attackPower=power;slipLeng=24;penet=true;projBool=true;speed=moveDir*15;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun33b(Clone)":attackPower=power;slipLeng=30;penet=true;projBool=true;speed=moveDir*20;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun34b(Clone)":attackPower=power;slipLeng=36;penet=true;projBool=true;speed=moveDir*25;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun41(Clone)":attackPower=power;slipLeng=18;penet=true;projBool=true;speed=moveDir*10;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun42(Clone)":attackPower=power;slipLeng=27;penet=true;projBool=true;speed=moveDir*15;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun43(Clone)":attackPower=power;slipLeng=36;penet=true;projBool=true;speed=moveDir*20;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "skilgun44(Clone)":attackPower=power;slipLeng=45;penet=true;projBool=true;speed=moveDir*25;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
			
		//empty shots
		case "emptySwd(Clone)":attackPower=power;slipLeng=2;break;
		case "emptyHam(Clone)":attackPower=power;slipLeng=10;penet=true;break;

		// Same growth as skilstf11 (scaleEnd 0.5, scaleSpeed 1), but with knockback 2.
		case "emptyStf(Clone)":attackPower=power;slipLeng=2;projBool=true;scaleEnd=0.5f;scaleSpeed=1f;speed=moveDir*4;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
			
		case "emptyGun(Clone)":attackPower=power;slipLeng=1;penet=true;projBool=true;speed=moveDir*10;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
			
		//enemy projectiles
		case "knightArrow(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*12;
			effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.2f,0);
			break;
		case "slimeIce(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*9;
			effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.2f,0);
			break;
		case "toadShoot(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*9;
			effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.2f,0);
			break;
		case "goblnGun2(Clone)":attackPower=power;slipLeng=1;projBool=true;speed=moveDir*15;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "goblnStf2(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*7.5f;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;

		case "ghoulSkill(Clone)":attackPower=power;slipLeng=2;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*5;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "phagocylSkill(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*7.5f;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "demonSkill(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*7.5f;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1f;effect.GetComponent<ParticleEmitter>().maxSize*=1f;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;

		case "demon2(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*18;
			effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.2f,0);
			break;
		// demon3b sets scaleEnd 5 and scaleSpeed 2, but its Update case does not call updateScale,
		// so these values stay unused.
		case "demon3b(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=5f;scaleSpeed=2f;speed=moveDir*22;
			effect=transform.Find("barbTrail");effect.GetComponent<enAttackTrail>().startUp(transform,Vector3.zero,0.2f,0);
			break;
		case "demon4b(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.8f;scaleSpeed=1f;speed=moveDir*16;
			effect=transform.Find("meteorSpray");
			effect.GetComponent<ParticleEmitter>().minSize*=2;effect.GetComponent<ParticleEmitter>().maxSize*=2;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
			
		case "bsPrinceSkill(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.8f;scaleSpeed=1f;speed=moveDir*8;
			effect=transform.Find("meteorSpray");
			effect.GetComponent<ParticleEmitter>().minSize*=1;effect.GetComponent<ParticleEmitter>().maxSize*=1;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "bsPrincessSkill(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.8f;scaleSpeed=1f;speed=moveDir*12;
			effect=transform.Find("meteorSpray");
			effect.GetComponent<ParticleEmitter>().minSize*=1;effect.GetComponent<ParticleEmitter>().maxSize*=1;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "bsWizardSkill(Clone)":attackPower=power;slipLeng=3;projBool=true;scaleEnd=0.8f;scaleSpeed=1f;speed=moveDir*18;
			effect=transform.Find("meteorSpray");
			effect.GetComponent<ParticleEmitter>().minSize*=2;effect.GetComponent<ParticleEmitter>().maxSize*=2;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
			
		// Enemy melee attacks: knockback 1, no flight. They last 0.1 seconds through Update's
		// default case.
		case "goblnHam1(Clone)":attackPower=power;slipLeng=1;break;
		case "goblnStf1(Clone)":attackPower=power;slipLeng=1;projBool=true;scaleEnd=0.8f;scaleSpeed=1f;speed=moveDir*7;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=2;effect.GetComponent<ParticleEmitter>().maxSize*=2;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "goblnStf0(Clone)":attackPower=power;slipLeng=1;projBool=true;scaleEnd=0.4f;scaleSpeed=1f;speed=moveDir*5;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1;effect.GetComponent<ParticleEmitter>().maxSize*=1;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
		case "goblnGun1(Clone)":attackPower=power;slipLeng=1;projBool=true;speed=moveDir*10;
			effect=transform.Find("meteorSpray");effect.GetComponent<ParticleEmitter>().minSize*=1;effect.GetComponent<ParticleEmitter>().maxSize*=1;
			effect.GetComponent<ParticleEmitter>().rndVelocity*=1f; effect.GetComponent<ParticleEmitter>().worldVelocity=moveDir*3.5f;
			break;
			
		case "goblnHand(Clone)":attackPower=power;slipLeng=1;break;
		case "orcHand(Clone)":attackPower=power;slipLeng=1;break;
		case "guardSword(Clone)":attackPower=power;slipLeng=1;break;
		case "knightSwd(Clone)":attackPower=power;slipLeng=1;break;
		case "knight2Swd(Clone)":attackPower=power;slipLeng=1;break;
		case "ghoulHand(Clone)":attackPower=power;slipLeng=1;break;
		case "skelHand(Clone)":attackPower=power;slipLeng=1;break;
		case "skellSwd(Clone)":attackPower=power;slipLeng=1;break;
		case "skellSwd2(Clone)":attackPower=power;slipLeng=1;break;
		case "koboldHand(Clone)":attackPower=power;slipLeng=1;break;
		case "slimeHand(Clone)":attackPower=power;slipLeng=1;break;
		case "slimeHand2(Clone)":attackPower=power;slipLeng=1;break;
		case "golemHand(Clone)":attackPower=power;slipLeng=1;break;
		// goblnHam2 is the exception among the enemy strikes, with knockback 10.
		case "goblnHam2(Clone)":attackPower=power;slipLeng=10;break;
		case "goblnHand2(Clone)":attackPower=power;slipLeng=1;break;
		case "lizardSwd(Clone)":attackPower=power;slipLeng=1;break;
		case "toadSwd(Clone)":attackPower=power;slipLeng=1;break;
		case "koboldHand2(Clone)":attackPower=power;slipLeng=1;break;
		case "ogreHand(Clone)":attackPower=power;slipLeng=1;break;
		case "orcSwd(Clone)":attackPower=power;slipLeng=1;break;
		case "phagocyl2swd(Clone)":attackPower=power;slipLeng=1;break;
		case "treeHand(Clone)":attackPower=power;slipLeng=1;break;
		case "lizardSwd2(Clone)":attackPower=power;slipLeng=1;break;
		case "orcHand2(Clone)":attackPower=power;slipLeng=1;break;
		case "chimeraHand(Clone)":attackPower=power;slipLeng=1;break;
		case "chimeraHand2(Clone)":attackPower=power;slipLeng=1;break;
		case "trolSwd(Clone)":attackPower=power;slipLeng=1;break;
		case "demon1(Clone)":attackPower=power;slipLeng=1;break;
		case "demon3a(Clone)":attackPower=power;slipLeng=1;break;
		case "demon4a(Clone)":attackPower=power;slipLeng=1;break;
		case "bsWizardSwd(Clone)":attackPower=power;slipLeng=1;break;
		case "bsPrinceSwd(Clone)":attackPower=power;slipLeng=1;break;
		case "bsPrincessSwd(Clone)":attackPower=power;slipLeng=1;break;
		}
	}

	// Update is called once per frame
	void Update () {
		// Runs in both states, because each state measures its own time limit from this counter.
		actionCounter+=Time.deltaTime;
		// Each listed case moves, optionally grows or spins, and kills on a lifetime: 4 seconds
		// for most, 3 for guns and some bosses, 8 for skilstf41-44.
		if (action==0){ //moving
			switch(transform.name){
			// Any name without movement, such as swords, hammers, skilstf21-24, skilgun31-34 and
			// enemy strikes, keeps its trigger live for 0.1 seconds and is then killed.
			default: if (actionCounter>=0.1f){kill();}break;

			// Movement is scaled by frame time, so distance per second equals speed whatever the
			// frame rate.
			case "skilswd31(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>4){kill();}break;
			case "skilswd32(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>4){kill();}break;
			case "skilswd33(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>4){kill();}break;
			case "skilswd34(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>4){kill();}break;
			
			// Rotate turns about local z at 650 degrees per second. The 650 appears in each
			// spinning case.
			case "skilstf11(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>4){kill();}break;
			case "skilstf12(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>4){kill();}break;
			case "skilstf13(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>4){kill();}break;
			case "skilstf14(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>4){kill();}break;

			// The barbed shots grow but do not spin.
			case "skilstf31(Clone)":transform.position+=Time.deltaTime*speed; updateScale();
				if (actionCounter>4){kill();}break;
			case "skilstf32(Clone)":transform.position+=Time.deltaTime*speed; updateScale();
				if (actionCounter>4){kill();}break;
			case "skilstf33(Clone)":transform.position+=Time.deltaTime*speed; updateScale();
				if (actionCounter>4){kill();}break;
			case "skilstf34(Clone)":transform.position+=Time.deltaTime*speed; updateScale();
				if (actionCounter>4){kill();}break;
			// The slow skilstf41-44 shots get 8 seconds. At 1 to 4 times moveDir they travel about
			// 8 to 32 units with a unit moveDir.
			case "skilstf41(Clone)":transform.position+=Time.deltaTime*speed; updateScale();
				if (actionCounter>8){kill();}break;
			case "skilstf42(Clone)":transform.position+=Time.deltaTime*speed; updateScale();
				if (actionCounter>8){kill();}break;
			case "skilstf43(Clone)":transform.position+=Time.deltaTime*speed; updateScale();
				if (actionCounter>8){kill();}break;
			case "skilstf44(Clone)":transform.position+=Time.deltaTime*speed; updateScale();
				if (actionCounter>8){kill();}break;

			// Gun bullets live 3 seconds. The empty gun and goblin guns below get 4.
			case "skilgun11(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun12(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun13(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun14(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun21(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun22(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun23(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun24(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun31b(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun32b(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun33b(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun34b(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun41(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun42(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun43(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "skilgun44(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;

			// emptyStf grows like skilstf11 but does not spin.
			case "emptyStf(Clone)":transform.position+=Time.deltaTime*speed; updateScale();
				if (actionCounter>4){kill();}break;
			case "emptyGun(Clone)":transform.position+=Time.deltaTime*speed;
				if (actionCounter>4){kill();}break;

			case "goblnStf0(Clone)":transform.position+=Time.deltaTime*speed; updateScale();
				if (actionCounter>4){kill();}break;
			case "goblnStf1(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>4){kill();}break;
			case "goblnStf2(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>4){kill();}break;
			case "goblnGun1(Clone)":transform.position+=Time.deltaTime*speed;
				if (actionCounter>4){kill();}break;
			case "goblnGun2(Clone)":transform.position+=Time.deltaTime*speed;
				if (actionCounter>4){kill();}break;
			case "knightArrow(Clone)":transform.position+=Time.deltaTime*speed;
				if (actionCounter>4){kill();}break;
			case "slimeIce(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>4){kill();}break;
			case "toadShoot(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>4){kill();}break;
			
			case "ghoulSkill(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>4){kill();}break;
			case "phagocylSkill(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>4){kill();}break;
			case "demonSkill(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>4){kill();}break;

			case "demon2(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>4){kill();}break;
			// demon3b only moves. Its scaleEnd from startUp is never applied.
			case "demon3b(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "demon4b(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>3){kill();}break;
				
			case "bsPrinceSkill(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "bsPrincessSkill(Clone)":transform.position+=Time.deltaTime*speed; if (actionCounter>3){kill();}break;
			case "bsWizardSkill(Clone)":transform.position+=Time.deltaTime*speed; updateScale(); transform.Rotate(Vector3.forward*Time.deltaTime*650);
				if (actionCounter>3){kill();}break;			
			}
		} else if (action==1){ //doing nothing
			// After kill, the object waits 1 second, so emitters and trails stopped in kill can
			// fade before the object is destroyed.
			if (actionCounter>=1f){
				Destroy(gameObject);
			}
		}
	}

	/// <summary>
	/// Grows scale by scaleSpeed per second up to 1 and applies scaleEnd times scale on all axes.
	/// For example, skilstf44 (scaleEnd 4, scaleSpeed 1) goes from about 2 to 4 in 0.5 seconds and
	/// then stays at 4. localScale keeps the prefab value until the first call.
	/// </summary>
	private void updateScale(){
		scale+=Time.deltaTime*scaleSpeed;
		// The clamp keeps the final size at exactly scaleEnd.
		if (scale>=1f){ scale=1f;}
		transform.localScale=new Vector3(scaleEnd*scale, scaleEnd*scale, scaleEnd*scale);

	}

	/// <summary>
	/// Public, so other scripts can end an attack. Update calls it on timeout and OnTriggerEnter on
	/// impact, and this class calls it on another projectile it cancels.
	/// </summary>
	public void kill(){
		// The guard makes repeat calls do nothing and keeps the 1-second removal timer from being
		// reset.
		if(action==0){
			action=1;
			actionCounter=0;
			// Disabling the collider stops any further OnTriggerEnter while the object waits to be
			// destroyed.
			collider.enabled=false;
			// The effect handling depends on the name. Spray names stop emitting, orb names also
			// hide their renderer, and trail names hide the renderer and call enAttackTrail.kill.
			// Names not listed, such as plain swords and hammers, only lose their collider.
			switch(transform.name){
			// skilswd31-34 keep their renderer visible and only stop the spray.
			case "skilswd31(Clone)":
				effect.GetComponent<ParticleEmitter>().emit=false;
				break;
			case "skilswd32(Clone)":
				effect.GetComponent<ParticleEmitter>().emit=false;
				break;
			case "skilswd33(Clone)":
				effect.GetComponent<ParticleEmitter>().emit=false;
				break;
			case "skilswd34(Clone)":
				effect.GetComponent<ParticleEmitter>().emit=false;
				break;
			
			// Orb shots hide their mesh at once. Particles already emitted remain during the
			// 1-second wait.
			case "skilstf11(Clone)":effect.GetComponent<ParticleEmitter>().emit=false;
				renderer.enabled=false;	break;
			case "skilstf12(Clone)":effect.GetComponent<ParticleEmitter>().emit=false;
				renderer.enabled=false;	break;
			case "skilstf13(Clone)":effect.GetComponent<ParticleEmitter>().emit=false;
				renderer.enabled=false;	break;
			case "skilstf14(Clone)":effect.GetComponent<ParticleEmitter>().emit=false;
				renderer.enabled=false;	break;

			// effect here is the barbTrail child set in startUp.
			case "skilstf31(Clone)":renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;
			case "skilstf32(Clone)":renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;
			case "skilstf33(Clone)":renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;
			case "skilstf34(Clone)":renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;
			case "skilstf41(Clone)":    renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;
			case "skilstf42(Clone)":    renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;
			case "skilstf43(Clone)":    renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;
			case "skilstf44(Clone)":    renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;

			case "skilgun11(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun12(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun13(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun14(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun21(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun22(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun23(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun24(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun31b(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun32b(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun33b(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun34b(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun41(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun42(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun43(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			case "skilgun44(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; break;
			
			case "emptyStf(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			case "emptyGun(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			
			case "goblnStf0(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			case "goblnGun1(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			case "goblnStf1(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			case "goblnStf2(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			case "goblnGun2(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;

			// knightArrow draws through a child named "render", so that child's renderer is hidden
			// instead of the root one.
			case "knightArrow(Clone)":transform.Find("render").renderer.enabled=false;effect.GetComponent<enAttackTrail>().kill();break;
			case "slimeIce(Clone)":transform.renderer.enabled=false;effect.GetComponent<enAttackTrail>().kill();break;
			case "toadShoot(Clone)":transform.renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;

			case "ghoulSkill(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			case "phagocylSkill(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			case "demonSkill(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;

			case "demon2(Clone)":renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;
			case "demon3b(Clone)":renderer.enabled=false; effect.GetComponent<enAttackTrail>().kill();break;
			case "demon4b(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			
			case "bsPrinceSkill(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			case "bsPrincessSkill(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			case "bsWizardSkill(Clone)":effect.GetComponent<ParticleEmitter>().emit=false; renderer.enabled=false;	break;
			}
		}
	}

	/// <summary>
	/// Handles contacts only while flying (action 0). The hero check, the enemy check and the
	/// projectile check depend on heroBool. The bgBreak and scenery-name checks run for both sides
	/// unless an earlier branch returned.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (action==0){
			// An enemy attack can affect only objects that carry hrAction, plus the breakables and
			// scenery checked below.
			if(heroBool==false){ //if the projectile is from an enemy
				if (col.gameObject.GetComponent<hrAction>()){ //a hero is hit
					// The int overload of Random.Range excludes its upper bound, so rand is 0 to
					// 100, which is 101 outcomes.
					int rand = Random.Range(0,101);//avoid randomize
					int avoidBonus;
					// Only the highest active consumable counts, because h4 is checked first. The
					// bonuses do not stack.
					if(_sleek.h4Time>0){avoidBonus=39;//avoid bonus given by consumables
					}else if(_sleek.h3Time>0){avoidBonus=30;
					}else if(_sleek.h2Time>0){avoidBonus=20;
					}else if(_sleek.h1Time>0){avoidBonus=10;
					}else{avoidBonus=0;}
					// Dodge when rand is below avoid plus bonus. For example, avoid 25 with h2
					// active gives rand < 45, which is 45 of 101 outcomes. A dodged shot is not
					// killed and keeps flying.
					if(rand<_sleek.avoid+avoidBonus){//avoided
						// Streak tracking: avoidField counts dodges in a row, and avoidrow keeps
						// the longest streak seen. Three dodges in a row give avoidField values 1,
						// 2, 3.
						if(_sleek.avoidBool==true){ //use avoid. increment row count on avoid window
							_sleek.avoidField+=1;
							if(_sleek.avoidField>_sleek.avoidrow){
								_sleek.avoidrow=_sleek.avoidField;
							}
						}else{ // no row count, initializing row count with 1
							// This starts a new streak at 1 after a hit has cleared avoidBool.
							_sleek.avoidBool=true;
							_sleek.avoidField=1;
						}
						return;
					}else{ //not avoided, hit particle, damage effct, percentage getable
						// The hit sound plays before the hrAction check, so it plays even if the
						// kill below is skipped.
						ClickSound();
						// Clearing the flag makes the next dodge restart the streak count at 1.
						_sleek.avoidBool=false;//avoid row count reset
						// Uses the hero's x and z with the projectile's own height, so the spray
						// appears at the height of the shot.
						Vector3 posit=new Vector3(col.transform.position.x,transform.position.y,col.transform.position.z); //make a spray particle on hero
						GameObject hitEffectClone=Instantiate(hitEffectObj, posit, transform.rotation)as GameObject;//make a spray particle on hero
						// Red tint at 0.8 alpha marks damage taken by the hero.
						hitEffectClone.renderer.material.SetColor("_TintColor", new Color(1, 0, 0, 0.8f)); //spray particle color

						// This reads the same hrAction component tested above. The null check
						// repeats that test.
						_hrActionScript=col.gameObject.GetComponent<hrAction>();
						if(_hrActionScript){
							// Enemy shots send no slipLeng, and they are killed on any hit even if
							// penet were set.
							_hrActionScript.hit(attackPower,enPosition,projBool, addType);//to hero's Action script
							kill();
						}
					}
				}
			}else{ //if the projectile is from the hero
				// A hero attack damages only objects with enAi. The projectile check below runs
				// after this block, so one object carrying both components would get both
				// treatments.
				if (col.gameObject.GetComponent<enAi>()){ //an enemy is hit
					ClickSound();//sound effect is played before if-else splits
					// Same 0 to 100 roll as the dodge check, this time compared with the critical
					// chance.
					int rand = Random.Range(0,101);//critical randomize
					// Particle size for the hit effect: 5 on a normal hit, 1000 on a critical.
					int baseSize = 5;

					int criticalBonus;
					// Only the highest active critical consumable counts, as with dodge: c4 gives
					// 39, down to c1 with 10.
					if(_sleek.c4Time>0){criticalBonus=39;//critical bonus given by consumables
					}else if(_sleek.c3Time>0){criticalBonus=30;
					}else if(_sleek.c2Time>0){criticalBonus=20;
					}else if(_sleek.c1Time>0){criticalBonus=10;
					}else{criticalBonus=0;}
					// The spray is placed 0.1 behind the enemy's facing and 0.5 up from its pivot.
					Vector3 posit=col.transform.position-col.transform.forward*0.1f+col.transform.up*0.5f; //make a spray particle on enemy
					GameObject hitEffectClone=Instantiate(hitEffectObj, posit, transform.rotation)as GameObject;//make a spray particle on enemy
					hitEffectClone.renderer.material.SetColor("_TintColor", new Color(0.8f, 0.2f, 0, 0.6f)); //spray particle color

					// Damage is the attack's power unless the critical roll below triples it.
					int damage=attackPower;
					// For example, critical 15 with c1 active gives rand < 25. On success,
					// attackPower 40 becomes 120 damage.
					if(rand<_sleek.critical+criticalBonus){ //a critical!
						ClickSound();
						// The critical path calls ClickSound a second time, so a critical plays
						// the hit sound twice.
						damage=attackPower*3;//critical damage
						baseSize=1000;//size
						// Critical streaks use the same pattern as dodges: criticalField counts in
						// a row and criticalrow keeps the longest.
						if(_sleek.criticalBool==true){ //use critical. increment row count on critical window
							_sleek.criticalField+=1;
							if(_sleek.criticalField>_sleek.criticalrow){
								_sleek.criticalrow=_sleek.criticalField;
							}
						}else{ // no row count, initializing row count with 1
							_sleek.criticalBool=true;
							_sleek.criticalField=1;
						}
					}else{ //not a critical
						// A normal hit ends the streak, and the next critical restarts the count
						// at 1.
						_sleek.criticalBool=false;
					}
					float hitSize;
					// hitEmitter and the GetComponent call on the next line refer to the same
					// emitter, so both sizes get hitSize.
					ParticleEmitter hitEmitter=hitEffectClone.GetComponent<ParticleEmitter>();
					hitSize=baseSize;
					hitEffectClone.GetComponent<ParticleEmitter>().maxSize=hitSize;
					hitEmitter.minSize=hitSize;

					_enAiScript=col.gameObject.GetComponent<enAi>();
					if(_enAiScript){
						// The persisted best single hit is raised when this damage beats it. An
						// unset key reads as 0, so the first hit sets it.
						if(damage>PlayerPrefs.GetInt("damagemax")){PlayerPrefs.SetInt("damagemax",damage);}//the Record's best hit
						// The value is mirrored into SleekInventory even when unchanged, so what
						// it shows matches the saved record.
						_sleek.damagemax=PlayerPrefs.GetInt("damagemax");
						// Only enemy hits receive slipLeng. Heroes get no knockback length from
						// this class.
						_enAiScript.hit(damage,enPosition,projBool,addType, slipLeng);//to enemy's AI script
						// Non-penetrating hero attacks stop at the first enemy. Penetrating ones
						// keep going until their lifetime ends.
						if(penet==false){
							kill();
						}
					}
				}
				// A hero attack can cancel an enemy projectile it touches.
				if (col.gameObject.GetComponent<enAttackProjectile>()){
					_projectileScript=col.gameObject.GetComponent<enAttackProjectile>();
					// Another object whose name starts with "ski" is a hero skill, so overlapping
					// hero skills ignore each other. This return also skips the bgBreak and
					// scenery checks below.
					if(col.gameObject.name.Substring(0,3)=="ski"){
						return;
					}else{
						ClickSound();
						Vector3 posit=new Vector3(col.transform.position.x,transform.position.y,col.transform.position.z); //make a spray particle on the other projectile
						GameObject hitEffectClone=Instantiate(hitEffectObj, posit, transform.rotation)as GameObject;
						// Characters 4-5 of this object's name are "gu" only for the skilgun
						// names. For example, "skilgun41(Clone)" has "gu" there and
						// "emptySwd(Clone)" has "yS".
						if(transform.name.Substring(4,2)!="gu"){
							// A 'G' at index 5 matches names like "emptyGun(Clone)". Those shots
							// are spent along with the projectile they cancel. Other non-gun
							// attacks cancel it and keep going.
							if(transform.name.Substring(5,1)!="G"){
								_projectileScript.kill();
							}else{
								_projectileScript.kill();
								kill();
							}
						}else{
							// Characters 4-7 are "gun4" for skilgun41-44, which pass through the
							// projectiles they cancel. Other skilgun shots, including the b
							// variants ("gun3"), are spent.
							if(transform.name.Substring(4,4)=="gun4"){
								_projectileScript.kill();
							}else{
								_projectileScript.kill();
								kill();
							}
						}
					}
				}
			}
			// Breakables react to any attack in flight, hero or enemy. Strikes that do not fly
			// stay alive and can hit again within their 0.1 seconds.
			if (col.gameObject.GetComponent<bgBreak>()){
				// Placed 0.01 ahead along the attack's forward. This effect keeps the prefab's
				// color and size.
				Vector3 posit=transform.position+transform.forward*0.01f; //make a spray particle at the hit point
				GameObject hitEffectClone=Instantiate(hitEffectObj, posit, transform.rotation)as GameObject;
				col.gameObject.GetComponent<bgBreak>().hit();
				// Only flying attacks stop on a breakable.
				if(projBool==true){kill();}
			}
			// Scenery stops only flying attacks. Strikes pass through it.
			if(projBool==true){
				// The checks compare the first three characters of the touched object's name,
				// case-sensitive. Any match kills the projectile on first contact.
				if(col.gameObject.name.Substring(0,3)=="Sta"||
				   col.gameObject.name.Substring(0,3)=="Pil"||
				   col.gameObject.name.Substring(0,3)=="doo"||
				   col.gameObject.name.Substring(0,3)=="ter"||
				   col.gameObject.name.Substring(0,3)=="Tom"||
				   col.gameObject.name.Substring(0,3)=="Cof"||
				   col.gameObject.name.Substring(0,3)=="Tra"){
					// The spray is placed 0.1 ahead of the projectile, with particle size fixed at
					// 1, smaller than the 5 used for enemy hits.
					Vector3 posit=transform.position+transform.forward*0.1f; //make a spray particle at the hit point
					GameObject hitEffectClone=Instantiate(hitEffectObj, posit, transform.rotation)as GameObject;
					float hitSize;
					ParticleEmitter hitEmitter=hitEffectClone.GetComponent<ParticleEmitter>();
					hitSize=1;
					hitEffectClone.GetComponent<ParticleEmitter>().maxSize=hitSize;
					hitEmitter.minSize=hitSize;

					kill();
				}
				// Walls are handled apart from the other scenery because of the two-contact rule
				// kept by wallBool.
				if(col.gameObject.name.Substring(0,3)=="wal"){
					// The first wall contact is absorbed. Only the second one, within this
					// object's life, produces the spray and the kill.
					if(wallBool==true){
						wallBool=false;
					}else{
						Vector3 posit=transform.position+transform.forward*0.1f; //make a spray particle at the hit point
						GameObject hitEffectClone=Instantiate(hitEffectObj, posit, transform.rotation)as GameObject;
						float hitSize;
						ParticleEmitter hitEmitter=hitEffectClone.GetComponent<ParticleEmitter>();
						hitSize=1;
						hitEffectClone.GetComponent<ParticleEmitter>().maxSize=hitSize;
						hitEmitter.minSize=hitSize;

						kill();
					}
				}
			}
		}
	}
	/// <summary>
	/// The hit sound uses the same gate as the start sound: it plays only when the stored "effect"
	/// preference equals 1.
	/// </summary>
	private void ClickSound(){
		if (PlayerPrefs.GetInt("effect")==1){
			audio.PlayOneShot(hitSound);
		}
	}
}
