/*
 * Destroys its object once LastUpdated, set to 2 s at start and reduced every physics step,
 * reaches zero; raising the public field from elsewhere keeps it alive.
 */
using System;
using UnityEngine;
[Serializable]
public class otherPlayerScript : MonoBehaviour
{
    public float LastUpdated;

    public virtual void Start()
    {
        LastUpdated = 2;
    }

    public virtual void FixedUpdate()
    {
        LastUpdated -= Time.deltaTime;
        CheckOnline();
    }

    public virtual void CheckOnline()
    {
        if (!(LastUpdated > 0)) UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
