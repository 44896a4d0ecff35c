/*
 * Works as a paired spawner looked up under Device/respawnPack2. It spawns enemyObject at each
 * child, facing the hero, only when the saved gateKeeperInt is at least 20.
 */
using UnityEngine;

public class enRespawn2 : MonoBehaviour {
	
	public GameObject enemyObject;
	private GameObject opposition;
	private Transform target;
	
	void Start () {
		target = GameObject.Find("Player/Hero").transform;
		
		string side = name.Substring(2, 1);
		string otherSide;
		if ( side == "a" ) otherSide = "b";
		else otherSide = "a";
		
		string pairId = name.Substring(0, 2);
		
		if ( GameObject.Find("Device/respawnPack2/"+pairId+otherSide) != null )	opposition =  GameObject.Find("Device/respawnPack2/"+pairId+otherSide);
		else opposition = null;
	}
	
	void OnTriggerEnter (Collider col){
		if( col.gameObject.GetComponent<hrAction>() ){
			// 반대조에게 가지 못하게 하랏.
			if ( opposition != null )	opposition.SetActive (false);
			// 몹 소환
			if ( PlayerPrefs.GetInt("gateKeeperInt") >= 20 )
				foreach(Transform child in transform){
					Instantiate(enemyObject, child.position, Quaternion.LookRotation(target.position-child.position));
				}
				
			gameObject.SetActive(false);
		}
		
	}
}
