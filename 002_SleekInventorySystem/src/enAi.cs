using UnityEngine;
using System.Collections;

public class enAi : MonoBehaviour {
	public int hp;
	public int hpMax;
	public int gatekeeperType; // 0: a normal enemy; set by the gatekeeper spawners and doors
	public int xp; // experience for the kill
	public int power; // attack power of its projectile
	public string attack; // its projectile, Resources "projectile/"+attack (knightArrow, goblnStf1, ...)
	public float speed;
	public float reach; // attack distance; it walks to the hero from 20 units
	private float nextAttack;
	private float slipTime;
	private Vector3 slipMove;
	private Transform target;
	private hrAction _hr;
	private SleekInventory _sleek;
	private guiFadeInOut _fade;
	private camAction _cam;
	private float bossMusicAt; // when guiFadeInOut.BossStart switches to the boss music
	
	void Start () {
		hp = hpMax;
		target = GameObject.Find("Player/Hero").transform;
		_hr = target.GetComponent<hrAction>();
		_sleek = GameObject.Find("Player/Inventory").GetComponent<SleekInventory>();
		_fade = GameObject.Find("DungeonSet").GetComponent<guiFadeInOut>();
		if ( gatekeeperType > 0 ){ // a gatekeeper's fight: boss music and its cry
			_fade.BossStart();
			_sleek.BossSound();
			bossMusicAt = Time.time + 1;
		}
	}
	
	void FixedUpdate () {
		if ( hp < 1 || _hr.deadBool ) return;
		if ( _cam && _cam.target != target ) return; // zoomed on: it waits until EXIT gives the camera back to the hero
		if ( slipTime > 0 ){ // hit: it slides back for a second
			slipTime -= Time.deltaTime;
			transform.position += slipMove*Time.deltaTime;
			return;
		}
		Vector3 toHero = new Vector3(target.position.x - transform.position.x, 0, target.position.z - transform.position.z);
		if ( toHero.magnitude < reach ){
			if ( nextAttack < Time.time ){
				transform.rotation = Quaternion.LookRotation(toHero);
				nextAttack = Time.time + Random.Range(2, 4);
				GameObject att = Instantiate(Resources.Load("projectile/"+attack), transform.position + transform.forward + Vector3.up, transform.rotation) as GameObject;
				att.GetComponent<enAttackProjectile>().startUp(false, power, transform.forward, transform.rotation, transform.position);
			}
		}
		else if ( toHero.magnitude < 20 ){
			transform.rotation = Quaternion.LookRotation(toHero);
			transform.Translate(Vector3.forward*Time.deltaTime*speed);
		}
	}
	
	public void hit(int damage, Vector3 from, bool projBool, int addType, float slip){
		if ( hp < 1 ) return;
		hp -= damage;
		GameObject text = new GameObject("damageText"); // the damage rises from the enemy's spot on screen
		text.transform.position = Camera.main.WorldToViewportPoint(transform.position);
		text.AddComponent<GUIText>().text = "" + damage;
		text.AddComponent<enDamageText>();
		slipMove = new Vector3(transform.position.x - from.x, 0, transform.position.z - from.z).normalized*slip; // slip units away from the attacker
		slipTime = 1;
		if ( hp < 1 ) Die();
	}
	
	void Die(){
		collider.enabled = false;
		_sleek.Skillxp(xp);
		_sleek.killenemy = PlayerPrefs.GetInt("killenemy") + 1;
		PlayerPrefs.SetInt("killenemy", _sleek.killenemy);
		if ( GetComponent<alSinkUnder>() ) GetComponent<alSinkUnder>().startSink();
		if ( gatekeeperType > 0 ){
			StartCoroutine(BossFinish());
			if ( gatekeeperType > PlayerPrefs.GetInt("gateKeeperInt") ) PlayerPrefs.SetInt("gateKeeperInt", gatekeeperType);
			// the way on: a flag of the last door, unless it is the last door's own keeper; else the next door
			bgDoorLast last = FindObjectOfType(typeof(bgDoorLast)) as bgDoorLast;
			if ( last != null && last.type != gatekeeperType ){
				if ( !last.door1bool ) last.door1bool = true;
				else if ( !last.door2bool ) last.door2bool = true;
				else if ( !last.door3bool ) last.door3bool = true;
				else if ( !last.door4bool ) last.door4bool = true;
				last.OpenDoor();
			}
			else if ( GameObject.Find("Device/doorNext") ) GameObject.Find("Device/doorNext").GetComponent<bgDoorNext>().nextBool = true;
			if ( GameObject.Find("Device/doorBoss") ) GameObject.Find("Device/doorBoss").animation.CrossFade("open");
		}
		Destroy(gameObject, 5);
	}
	
	IEnumerator BossFinish(){ // after BossStart's switch to the boss music, however soon the keeper fell
		while ( Time.time < bossMusicAt ) yield return null;
		yield return null;
		_fade.BossFinish();
	}
	
	public void Zoom(){ // the camera looks at its head: it holds still until EXIT
		_cam = GameObject.Find("Camera").GetComponent<camAction>();
	}
}
