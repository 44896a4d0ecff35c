/*
 * Drives one thrown projectile from spawn to removal: startUp sets its size, speed and effect by
 * type, then Update grows it to full size while it moves. After 4.5 seconds, or when its trigger
 * touches an SCR_priest, it switches to a one-second dying state before the object is destroyed.
 * The action field holds that state (0 flying, 1 dying), and actionCounter times the current
 * state. startUp must be called before the first Update, because speed and scale targets stay zero
 * until then.
 */
using System;
using UnityEngine;

[Serializable]
public class SCR_devilProjectile : MonoBehaviour
{
	public int type = 0;
	Vector3 speed;
	float scale = 0;
	float scaleDefault = 0;
	float scaleSpeed = 0;
	Transform effect;

	int action = 0;
	float actionCounter = 0.0f;

	int attackPower = 0;

	public virtual void startUp(float sc, Vector3 moveDir, Quaternion rot, int ap)
	{
		transform.rotation = rot;
		attackPower = ap;

		float moveSpeed = 0;

		if (type == 0)
		{
			scaleDefault = 0.65f;
			scaleSpeed = 9.5f;
			moveSpeed = 7.5f;

			effect = transform.Find("meteorSpray");
			((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).minSize *= sc;
			((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).maxSize *= sc;
			((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).rndVelocity *= sc;
			((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).worldVelocity = moveDir * sc * 3.5f;
		}

		if (type == 1)
		{
			scaleDefault = 0.7f;
			scaleSpeed = 20;
			moveSpeed = 27;

			effect = transform.Find("barbTrail");
			((SCR_attackTrail)effect.GetComponent(typeof(SCR_attackTrail))).startUp(transform, Vector3.zero, new Color(0.718f,0.043f,0,0), 0.175f*sc, 0);
		}
		
		// Speed scales with sc as well, so a type 1 projectile with sc 2 moves 27 * 2 = 54 units
		// per second along moveDir.
		speed = moveDir * moveSpeed * sc;
		scaleDefault *= sc;
		// Applies the first growth step at once, so the object is never shown at its prefab size
		// before its first Update.
		updateScale();
	}

	public virtual void Update()
	{
		actionCounter += Time.deltaTime;

		if(action == 0)
		{
			updateScale();
			transform.position += Time.deltaTime * speed;
			if(type == 0) transform.Rotate(Vector3.forward * Time.deltaTime * 650);
			
			if(actionCounter >= 4.5f) kill();
		}
		if(action == 1)
		{
			if(actionCounter >= 1) Destroy(gameObject);
		}
	}

	void updateScale()
	{
		if(scale < 1)
		{
			// Growth depends only on scaleSpeed: type 0 reaches full size in about 1 / 9.5 = 0.105
			// seconds, and type 1 in 1 / 20 = 0.05 seconds.
			scale += Time.deltaTime * scaleSpeed;
			if(scale >= 1) scale = 1;

			float sc = scaleDefault * scale;
			transform.localScale = new Vector3(sc,sc,sc);
		}
	}

	public virtual void kill()
	{
		if(action == 0)
		{
			// The action check makes repeat calls do nothing, whether they come from the timeout
			// or from another trigger.
			action = 1;
			actionCounter = 0;
			
			// Only the mesh is hidden; the object lives one more second so the spray or trail can
			// fade out.
			renderer.enabled = false;
			if(type == 0) ((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).emit = false;
			if(type == 1) ((SCR_attackTrail)effect.GetComponent(typeof(SCR_attackTrail))).kill();
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		// A dying projectile fails the action check, so it can never hit twice.
		if(action == 0 && (bool)col.gameObject.GetComponent(typeof(SCR_priest)))
		{
			((SCR_priest)col.gameObject.GetComponent(typeof(SCR_priest))).hit(attackPower, transform.position);
			kill();
		}
	}
}
