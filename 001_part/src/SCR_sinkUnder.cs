/*
 * Sinks a dead object into the ground while jittering it, then destroys it. startSink records the
 * start position and creates a helper object whose rotation supplies shake directions. Update
 * lowers the base 0.9 units per second, eases the offset toward the latest shake target, and
 * removes both objects once the base reaches y = -3.
 */
using System;
using UnityEngine;

[Serializable]
public class SCR_sinkUnder : MonoBehaviour
{
	bool sinking = false;
	Vector3 posInitial;

	GameObject shakeDir;
	Vector3 shakeOffset;

	public float shakeScale;
	Vector3 shakeCurrent;
	Vector3 shakeTarget;
	float shakeCounter = 0.0f;

	public virtual void startSink()
	{
		posInitial = transform.position;
		shakeDir = new GameObject("shakeDir");
		sinking = true;
	}
	
	public virtual void Update()
	{
		if(sinking)
		{
			// Picks a new shake target 17.5 times per second.
			shakeCounter += Time.deltaTime * 17.5f;
			if(shakeCounter >= 1)
			{
				shakeCounter -= 1;
				newShake();
			}
			// The blend factor is at least 0.5, so each frame covers over half the gap.
			shakeCurrent += (shakeTarget - shakeCurrent) * (Time.deltaTime * 2 + 0.5f);
			shakeOffset = shakeCurrent * shakeScale;

			posInitial.y -= Time.deltaTime * 0.9f;
			transform.position = posInitial + shakeOffset;

			if(posInitial.y <= -3)
			{
				Destroy(shakeDir);
				Destroy(gameObject);
			}
	
		}
	}

	void newShake()
	{
		int rnd = UnityEngine.Random.Range(140,220);
		// The helper only ever turns about its own forward axis, so each new up vector points
		// roughly opposite the last one.
		shakeDir.transform.Rotate(shakeDir.transform.forward * rnd);
		shakeTarget = shakeDir.transform.up * 0.75f;
	}
}
