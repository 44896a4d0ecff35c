using UnityEngine;

public class enRespawn1_2 : MonoBehaviour {
	public GameObject enemyObject;
	public GameObject enemyObject2;
	private GameObject opposition;
	private Transform target;
	
	void Start () {
		target = GameObject.Find("Player/Hero").transform;
		
		string text1 = name.Substring(2, 1);
		string text2;
		if ( text1 == "a" ) text2 = "b";
		else text2 = "a";
		
		string text3 = name.Substring(0, 2);
		
		if ( GameObject.Find("Device/respawnPack/"+text3+text2) != null )	opposition =  GameObject.Find("Device/respawnPack/"+text3+text2);
		else opposition = null;
	}
	
	void OnTriggerEnter (Collider col){
		if( col.gameObject.GetComponent<hrAction>() ){
			// 반대조에게 가지 못하게 하랏.
			if ( opposition != null )	opposition.SetActive (false);
			// 몹 소환
			if ( PlayerPrefs.GetInt("count") < 4 || ( PlayerPrefs.GetInt("count") >= 10 && PlayerPrefs.GetInt("count") < 14 ) )
				foreach(Transform child in transform){
					Instantiate(enemyObject, child.position, Quaternion.LookRotation(target.position-child.position));
				}
			else
				foreach(Transform child in transform){
					Instantiate(enemyObject2, child.position, Quaternion.LookRotation(target.position-child.position));
				}
			
			gameObject.SetActive(false);
		}
		
	}
}
