using UnityEngine;

public class enRespawnGatekeeper : MonoBehaviour
{
	
	public GameObject enemyObject;	
	private GameObject opposition;	
	private GameObject doorBoss;
	private bool aBool;
	
	public int type;	
	private SleekInventory _sleek;

	void Start ()
	{
		if (GameObject.Find("Device/doorBoss") != null)
		{
			doorBoss = GameObject.Find("Device/doorBoss");
		}
		
		string s0 = this.name.Substring(2, 1);
		string s1;
		if (s0 == "a")
		{
			s1 = "b";
			aBool = true;
			if (doorBoss != null)
			{
				doorBoss.animation.CrossFade("open");
			}
		}
		else
		{
			s1 = "a";
			aBool = false;
		}

		string s2 = this.name.Substring(0,2);
		if (GameObject.Find("Device/respawnGate/" + s2 + s1) != null)
		{
			opposition = GameObject.Find("Device/respawnGate/" + s2 + s1);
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
			if (aBool && doorBoss != null)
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
				enemy.GetComponent<enAi>().gatekeeperType = type;
			}

			Destroy(this.gameObject);
		}
	}
}
