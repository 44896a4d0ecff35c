/*
 * A pickup dropped in the field: on spawn it is pushed upward, and it freezes in place once it has
 * fallen 0.4 units below its spawn height. Each physics step compares its horizontal distance to
 * the hero, and within 0.5 units it acts on the SleekInventory under Player/Inventory according to
 * its own name. Names from wipi0 to wipi7 add a random coin amount scaled by difficulty, names
 * from heart0 to heart7 restore hpInField up to hp, and any other name is offered to ChestItemGet.
 * A coroutine destroys the pickup after 20 seconds if it is never collected.
 */
using UnityEngine;
using System.Collections;

public class bgFielditem : MonoBehaviour {

	public bool inRange;
	private Transform target;
	public float startPos;
	private bool clickBool;
	private SleekInventory _Sleek;

	// Use this for initialization
	void Start () {
		StartCoroutine(CountDown());
		startPos = this.transform.position.y;
		// Objects whose name starts with "wipi" get a smaller launch force than all other pickups.
		if(this.name.Substring(0,4)=="wipi"){
			this.rigidbody.AddForce(Vector3.up * 800);
		}
		else{
			this.rigidbody.AddForce(Vector3.up * 1500);
		}
		clickBool = false;
		target = GameObject.Find("Player/Hero").transform;
		inRange = false;
	}
	
	void FixedUpdate () {
		// After the pickup drops 0.4 below its spawn height, making it kinematic stops physics so
		// it stays where it is.
		if(this.transform.position.y < startPos - 0.4f){
			this.rigidbody.isKinematic = true;
		}
		// Only x and z are compared, so the pickup is collected at any height difference.
		Vector2 heroPos = new Vector2 (target.position.x, target.position.z);
		Vector2 fieldPos = new Vector2 (transform.position.x, transform.position.z);
		var distance = Vector2.Distance (fieldPos, heroPos);
		if (distance <= 0.5f) {
			_Sleek = GameObject.Find("Player/Inventory").GetComponent<SleekInventory>();
			// PlayerPrefs.GetInt returns 0 when the key is missing, which selects the 0.6
			// multiplier.
			int difficulty = PlayerPrefs.GetInt("difficult");
			float multi;
			if(difficulty == 0)
				multi = 0.6f;
			else if(difficulty == 1)
				multi = 1f;
			else
				multi = 2.5f;
			if(this.name == "wipi0"){
				// The integer Random.Range excludes its maximum, so this rolls 2 to 5. The cast
				// truncates, so on difficulty 0 a roll of 2 gives (int)1.2 = 1 and a roll of 5
				// gives 3.
				int rnd = (int)(Random.Range (2, 6)*multi);
				_Sleek.wipi += rnd;
				_Sleek.GetCoinSound ();
				Destroy (this.gameObject);
			}
			else if(this.name == "wipi1"){
				int rnd = (int)(Random.Range (4, 7)*multi);
				_Sleek.wipi += rnd;
				_Sleek.GetCoinSound ();
				Destroy (this.gameObject);
			}
			else if(this.name == "wipi2"){
				int rnd = (int)(Random.Range (5, 8)*multi);
				_Sleek.wipi += rnd;
				_Sleek.GetCoinSound ();
				Destroy (this.gameObject);
			}
			else if(this.name == "wipi3"){
				int rnd = (int)(Random.Range (7, 9)*multi);
				_Sleek.wipi += rnd;
				_Sleek.GetCoinSound ();
				Destroy (this.gameObject);
			}
			else if(this.name == "wipi4"){
				int rnd = (int)(Random.Range (9, 11)*multi);
				_Sleek.wipi += rnd;
				_Sleek.GetCoinSound ();
				Destroy (this.gameObject);
			}
			else if(this.name == "wipi5"){
				int rnd = (int)(Random.Range (11, 15)*multi);
				_Sleek.wipi += rnd;
				_Sleek.GetCoinBig ();
				Destroy (this.gameObject);
			}
			else if(this.name == "wipi6"){
				int rnd = (int)(Random.Range (15, 30)*multi);
				_Sleek.wipi += rnd;
				_Sleek.GetCoinBig ();
				Destroy (this.gameObject);
			}
			else if(this.name == "wipi7"){
				int rnd = (int)(Random.Range (30, 50)*multi);
				_Sleek.wipi += rnd;
				_Sleek.GetCoinBig ();
				Destroy (this.gameObject);
			}
			else if(this.name == "heart0"){
				// At full health the heart gives no healing and plays only a click, but it is
				// still destroyed. Otherwise the heal is clamped: with hp 10 and hpInField 8,
				// heart3 gives 12, which is cut back to 10.
				if(_Sleek.hpInField == _Sleek.hp)
					_Sleek.GetClickSound();
				else{
					_Sleek.hpInField += 1;
					_Sleek.GetHeartSound ();
					if(_Sleek.hpInField > _Sleek.hp)
						_Sleek.hpInField = _Sleek.hp;
				}
				Destroy (this.gameObject);
			}
			else if(this.name == "heart1"){
				if(_Sleek.hpInField == _Sleek.hp)
					_Sleek.GetClickSound();
				else{
					_Sleek.hpInField += 2;
					_Sleek.GetHeartSound ();
					if(_Sleek.hpInField > _Sleek.hp)
						_Sleek.hpInField = _Sleek.hp;
				}
				Destroy (this.gameObject);
			}
			else if(this.name == "heart2"){
				if(_Sleek.hpInField == _Sleek.hp)
					_Sleek.GetClickSound();
				else{
					_Sleek.hpInField += 3;
					_Sleek.GetHeartSound ();
					if(_Sleek.hpInField > _Sleek.hp)
						_Sleek.hpInField = _Sleek.hp;
				}
				Destroy (this.gameObject);
			}
			else if(this.name == "heart3"){
				if(_Sleek.hpInField == _Sleek.hp)
					_Sleek.GetClickSound();
				else{
					_Sleek.hpInField += 4;
					_Sleek.GetHeartSound ();
					if(_Sleek.hpInField > _Sleek.hp)
						_Sleek.hpInField = _Sleek.hp;
				}
				Destroy (this.gameObject);
			}
			else if(this.name == "heart4"){
				if(_Sleek.hpInField == _Sleek.hp)
					_Sleek.GetClickSound();
				else{
					_Sleek.hpInField += 5;
					_Sleek.GetHeartSound ();
					if(_Sleek.hpInField > _Sleek.hp)
						_Sleek.hpInField = _Sleek.hp;
				}
				Destroy (this.gameObject);
			}
			else if(this.name == "heart5"){
				if(_Sleek.hpInField == _Sleek.hp)
					_Sleek.GetClickSound();
				else{
					_Sleek.hpInField += 6;
					_Sleek.GetHeartSound ();
					if(_Sleek.hpInField > _Sleek.hp)
						_Sleek.hpInField = _Sleek.hp;
				}
				Destroy (this.gameObject);
			}
			else if(this.name == "heart6"){
				if(_Sleek.hpInField == _Sleek.hp)
					_Sleek.GetClickSound();
				else{
					_Sleek.hpInField += 7;
					_Sleek.GetHeartSound ();
					if(_Sleek.hpInField > _Sleek.hp)
						_Sleek.hpInField = _Sleek.hp;
				}
				Destroy (this.gameObject);
			}
			else if(this.name == "heart7"){
				if(_Sleek.hpInField == _Sleek.hp)
					_Sleek.GetClickSound();
				else{
					_Sleek.hpInField += 8;
					_Sleek.GetHeartSound ();
					if(_Sleek.hpInField > _Sleek.hp)
						_Sleek.hpInField = _Sleek.hp;
				}
				Destroy (this.gameObject);
			}
			else if(_Sleek.ChestItemGet (this.name)){
				_Sleek.GetItemSound ();
				Destroy (this.gameObject);
			}
			else if (!clickBool){
				_Sleek.GetClickSound();
				clickBool = true;
			}
		} else {
			clickBool = false;
		}
	}

	/// <summary>
	/// Started from Start, this limits the pickup's lifetime to 20 seconds.
	/// </summary>
	IEnumerator CountDown(){
		yield return new WaitForSeconds(20);
		Destroy(this.gameObject);
	}
}
