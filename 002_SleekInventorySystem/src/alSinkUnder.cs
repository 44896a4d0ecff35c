/*
 * Once startSink records the starting position, lowers the object by 0.01 units each physics step
 * and destroys it after it has sunk 1 unit, which takes about 100 steps.
 */
using UnityEngine;

public class alSinkUnder : MonoBehaviour {
    private bool sinking;
    private Vector3 posInitial;

    public void startSink()
    {
        posInitial = transform.position;
        sinking = true;
    }

    void FixedUpdate()
    {
        if (sinking)
        {
            transform.position = new Vector3(transform.position.x,transform.position.y - 0.01f,transform.position.z);
            
            if (posInitial.y - transform.position.y >= 1)
                Destroy(gameObject);
        }
    }
}
