/*
 * Trigger that spawns one enemy at child when an object with hrAction enters, setting the enemy's
 * gatekeeperType to type.
 */
using UnityEngine;

public class bgDoorMid : MonoBehaviour {
    public GameObject enemyObject;
    public Transform child;
    public int type;
    private bool initBool;

    // Use this for initialization
	void Start () {
        initBool = false;
	}
	
	void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.GetComponent<hrAction>() && !initBool)
        {
            // Set before spawning, so later entries by any object do nothing.
            initBool = true;
            GameObject spawned = Instantiate(enemyObject, child.position, child.rotation) as GameObject;
            spawned.GetComponent<enAi>().gatekeeperType = type;
        }
    }
}
