/*
 * Damages the hero or an enAi that touches this trigger and spawns a half-size particle hit effect
 * at the victim. The hero is matched by object name and enemies by component, so both blocks can
 * run for one collider.
 */
using UnityEngine;

public class bgTrapPinchos : MonoBehaviour
{
	private SleekInventory _sleek;
	private hrAction _hrScript;
	private enAi _enAiScript;
	private int attackPower;
	private bgBreak _bgBreakScript;
	public GameObject hitEffectObj;
		
	void Start () 
	{
		_sleek = FindObjectOfType(typeof(SleekInventory)) as SleekInventory;
		_hrScript = GameObject.Find ("Player/Hero").GetComponent<hrAction>();
	}

	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.name=="Hero")
		{
			int difficulty = PlayerPrefs.GetInt("difficult");
			float difficultyRate;
			// Easy (0) scales hero damage by 0.3 and 1 by 1. Any other value scales it by 1.6.
			if(difficulty==0) {difficultyRate = 0.3f;}
			else if(difficulty==1) {difficultyRate = 1;}
			else {difficultyRate = 1.6f;}
			
			// The hero's effect sits 0.1 units in front of it and is tinted red; an enemy's effect
			// sits 0.5 behind and 0.5 up, with its own color.
			Vector3 effectPos = col.transform.position + col.transform.forward*0.1f;
			GameObject effect = (GameObject)Instantiate(hitEffectObj, effectPos, Quaternion.identity);
			ParticleEmitter effectP = effect.GetComponent<ParticleEmitter>();
			float partSize = 0.5f;
			effect.GetComponent<ParticleEmitter>().maxSize = partSize;
			effectP.minSize = partSize;
			effect.renderer.material.SetColor("_TintColor", new Color(1f,0f,0f,0.8f));
			if(_hrScript)
			{	
				if(name == "lava") {attackPower = 10000000;}
				else {attackPower = (int)(_sleek.hp*0.15f*difficultyRate) +1;}
				_hrScript.hit(attackPower, transform.position, false, 1);

			}
		}
		if(col.gameObject.GetComponent<enAi>())
		{
			Vector3 effectPos = col.transform.position - col.transform.forward*0.5f + col.transform.up*0.5f;
			GameObject effect = (GameObject)Instantiate(hitEffectObj, effectPos, Quaternion.identity);
			ParticleEmitter effectP = effect.GetComponent<ParticleEmitter>();
			float partSize = 0.5f;
			effect.GetComponent<ParticleEmitter>().maxSize = partSize;
			effectP.minSize = partSize;
			_enAiScript = col.gameObject.GetComponent<enAi>();
			if(_enAiScript)
			{
				if(name == "lava") {attackPower = 10000000;}
				else if(_enAiScript.gatekeeperType==0) {attackPower = _enAiScript.hpMax/3+1;}
				else {attackPower = 1;}
				_enAiScript.hit(attackPower, transform.position, false, 0, 0);
			}
		}
	}
}
