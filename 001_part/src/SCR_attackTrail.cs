/*
 * Shows a fading weapon trail on a bone. startUp sets the width, parents the object under the
 * given transform at an offset, and applies the colour. Update fades the alpha in, runs the
 * lifespan timer and, once kill has been called, fades the alpha out and destroys the object.
 */
using System;
using UnityEngine;
[Serializable]
public class SCR_attackTrail : MonoBehaviour
{
    private float alpha;
    /// <summary>
    /// 0 while showing, 1 once kill has been called and the trail is fading out.
    /// </summary>
    private int action;
    private float lifeSpan;
    private float lifeCounter;
    private Color trailColour;

    public virtual void startUp(Transform target, Vector3 offset, Color colour, float width, float duration)
    {
        trailColour = colour;
        lifeSpan = duration;
        ((TrailRenderer)GetComponent(typeof(TrailRenderer))).startWidth = width;
        ((TrailRenderer)GetComponent(typeof(TrailRenderer))).endWidth = width;
        transform.parent = target.transform;
        transform.localPosition = offset;
        displayColour();
    }

    public virtual void Update()
    {
        if (action == 0)
        {
            if (!(alpha >= 1))
            {
                // At 11 per second, full alpha is reached in about 0.09 s; fading out at 5.5 per
                // second takes about 0.18 s.
                alpha += Time.deltaTime * 11f;
                if (!(alpha < 1)) alpha = 1;
            }
            // A duration of zero or less skips the timer, so the trail lasts until kill is called.
            if (!(lifeSpan <= 0))
            {
                lifeCounter += Time.deltaTime;
                if (!(lifeCounter < lifeSpan)) kill();
            }
        }
        displayColour();
        if (action == 1 && !(alpha <= 0))
        {
            alpha -= Time.deltaTime * 5.5f;
            if (!(alpha > 0))
            {
                alpha = 0;
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }

    private void displayColour()
    {
        // The tint alpha is half the internal alpha, so a fully shown trail draws at 0.5.
        renderer.material.SetColor("_TintColor", new Color(trailColour.r, trailColour.g, trailColour.b, alpha * 0.5f));
    }

    public virtual void kill()
    {
        action = 1;
    }

    public virtual void Main()
    {
    }
}
