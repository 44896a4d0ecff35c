/*
 * At start the door shows closed or open from the saved gateKeeperInt compared with type. OpenDoor
 * opens it and spawns an enemy at child, with that enemy's gatekeeperType set to type.
 */
using UnityEngine;

public class bgDoorLast : MonoBehaviour {
    public GameObject enemyObject;
    public int type;
    public bool door1bool, door2bool, door3bool, door4bool;
    public Transform child;

    void Start()
    {
        // The flags are cleared here, so all four must be set true after Start for OpenDoor to
        // act.
        door1bool = door2bool = door3bool = door4bool = false;
        // An unset key reads as 0, so any door with type above 0 starts closed.
        if (PlayerPrefs.GetInt("gateKeeperInt") < type)
            transform.animation.CrossFade("close", 0.1f);
        else
            transform.animation.CrossFade("open", 0.1f);
    }

    public void OpenDoor()
    {
        if (door1bool && door2bool && door3bool && door4bool)
        {
            animation.CrossFade("open", 0.1f);

            GameObject spawned = Instantiate(enemyObject, child.position, child.rotation) as GameObject;
            spawned.GetComponent<enAi>().gatekeeperType = type;
        }
    }
}
