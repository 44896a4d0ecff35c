using UnityEngine;

public class enAi : MonoBehaviour {
	public int hp;
	public int hpMax;
	public int gatekeeperType;
	public void hit(int damage, Vector3 from, bool projBool, int addType, float slip){
		hp -= damage;
	}
	public void Zoom(){
	}
}
