/*
 * Spawns enemies once when the hero enters this trigger, with each child transform as a spawn
 * point. On entry it destroys the paired gate on the other side and, on side a, closes the boss
 * door and plays the inventory's close sound. Start reads the pair and side from the object's
 * name, so the name must be at least three characters long.
 */
using UnityEngine;

public class enRespawnGatekeeper : MonoBehaviour
{
	
	public GameObject enemyObject;	
	private GameObject opposition;	
	private GameObject doorBoss;
	private bool isSideA;
	
	public int type;	
	private SleekInventory _sleek;

	void Start ()
	{
		if (GameObject.Find("Device/doorBoss") != null)
		{
			doorBoss = GameObject.Find("Device/doorBoss");
		}
		
		// The third character picks the side. For a name like "01a" the side is "a" and the
		// partner searched for is "01b".
		string side = this.name.Substring(2, 1);
		string otherSide;
		if (side == "a")
		{
			otherSide = "b";
			isSideA = true;
			if (doorBoss != null)
			{
				doorBoss.animation.CrossFade("open");
			}
		}
		else
		{
			otherSide = "a";
			isSideA = false;
		}

		string pairId = this.name.Substring(0,2);
		if (GameObject.Find("Device/respawnGate/" + pairId + otherSide) != null)
		{
			opposition = GameObject.Find("Device/respawnGate/" + pairId + otherSide);
		}
		else
		{
			opposition = null;
		}
		
		_sleek = GameObject.Find("Player/Inventory").GetComponent<SleekInventory>();
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.GetComponent<hrAction>())
		{
			if (isSideA && doorBoss != null)
			{	
				doorBoss.animation.CrossFade("close");
				
				_sleek.CloseSound();
			}
			
			if (opposition != null)
			{
				Destroy(opposition);
			}	
			
			foreach (Transform t in transform)
			{	
				GameObject enemy = Instantiate(enemyObject, t.position, t.rotation) as GameObject;
				// Every spawned enemy's enAi receives this gate's type value.
				enemy.GetComponent<enAi>().gatekeeperType = type;
			}

			// Destroying the gate itself is what keeps the spawn from running a second time.
			Destroy(this.gameObject);
		}
	}
}
