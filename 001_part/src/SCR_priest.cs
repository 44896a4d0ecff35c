/*
 * Tracks health for the target character and reacts to projectile hits. hit turns it toward the
 * attacker, takes damage and plays a hit animation, and Update returns it to the idle or injured
 * loop when the hit timer runs out. action is 0 while alive, 1 while dying and 2 once sinking. At
 * zero health it tells the main camera's scene script, and 1.6 seconds later starts the
 * SCR_sinkUnder on the same object.
 */
using System;
using UnityEngine;

[Serializable]
public class SCR_priest : MonoBehaviour
{
	int hpMax = 250;
	bool injured = false;
	int hp;
	int action = 0;
	float hitCounter = 0.0f;
	
	Quaternion rotTarget;
	
	public virtual void Awake()
	{
		hp = hpMax;
	}

	public virtual void Update()
	{
		if(action == 0)
		{
			if(hitCounter > 0)
			{
				hitCounter -= Time.deltaTime;
				if(hitCounter <= 0)
				{
					hitCounter = 0;
					if (!(injured))
					{
						animation.CrossFade("priest_idle", 0.15f);
					}
					else
					{
						animation.CrossFade("priest_injured", 0.15f);
					}
				}
			}
		}
		
		// hitCounter is reused here as time elapsed since death.
		if(action == 1)
		{
			hitCounter += Time.deltaTime;
			if(hitCounter >= 1.6f)
			{
				// Moving to action 2 makes sure startSink runs only once.
				action += 1;
				((SCR_sinkUnder)GetComponent(typeof(SCR_sinkUnder))).startSink();
			}
		}
		
		// Runs in every state and closes a 16 * deltaTime share of the remaining turn each frame.
		transform.rotation = Quaternion.Slerp(transform.rotation, rotTarget, Time.deltaTime * 16);
	}

	public virtual void hit(int damage, Vector3 enemyPos)
	{
		// Hits after death are ignored.
		if(hp > 0)
		{
			// Height is dropped so the character only turns about the vertical axis.
			Vector3 turnDir = new Vector3(enemyPos.x, 0, enemyPos.z) - new Vector3(transform.position.x, 0, transform.position.z);
			rotTarget = Quaternion.LookRotation(turnDir);

			hp -= damage;
			// With 250 max health and 30 damage per hit, the fifth hit leaves exactly 100 and
			// switches to the injured animations.
			if(hp <= 100) injured = true;

			if (!(injured))
			{
				animation.Rewind("priest_hit1");
				animation.CrossFade("priest_hit1", 0.1f);
				hitCounter = 0.5f;
			}
			else
			{
				animation.Rewind("priest_hit2");
				animation.CrossFade("priest_hit2", 0.1f);
				hitCounter = 0.4f;
			}

			// The dead cross-fade overrides the hit animation started just above in the same call.
			if(hp <= 0)
			{
				hp = 0;
				animation.CrossFade("priest_dead", 0.2f);
				action = 1;
				hitCounter = 0;
				((SCR_devilExampleScene)GameObject.FindWithTag("MainCamera").GetComponent(typeof(SCR_devilExampleScene))).priestDefeated();
			}
		}
	}
}
