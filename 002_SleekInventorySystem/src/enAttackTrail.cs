/*
 * Attaches a trail to a target at an offset with a set width. Update then runs in two phases:
 * while action is 0, alpha climbs and the lifetime counts up, and kill switches to the second
 * phase, where alpha falls and the object destroys itself.
 */
using UnityEngine;

public class enAttackTrail : MonoBehaviour {
	
	private float alpha;
	private int action;
	private float lifeSpan;
	private float lifeCounter;
	
	public void startUp (Transform target, Vector3 offset, float width, float duration){
		this.lifeSpan = duration;
		GetComponent<TrailRenderer>().startWidth = width;
		GetComponent<TrailRenderer>().endWidth = width;
		transform.parent = target.transform;
		transform.localPosition = offset;
	}
	
	void Update () {
		// A lifeSpan of zero or less never expires, so only an outside kill call ends the trail.
		if ( action == 0 ){ // appear
			if ( this.alpha < 1 ){
				alpha += Time.deltaTime*11;
				if ( this.alpha >= 1 ) this.alpha = 1;
			}
			if ( lifeSpan > 0 ){
				lifeCounter += Time.deltaTime;
				if ( lifeCounter >= lifeSpan) kill();				
			}
			
			
		}
		if ( action == 1 ){ // disappear
			if ( this.alpha > 0 ){
				// Falling from 1 at 2.5 per second, alpha reaches 0 after 0.4 seconds. Destroy
				// sits inside the alpha > 0 branch, so it needs alpha to have risen above 0 first.
				alpha -= Time.deltaTime*2.5f;
				if ( this.alpha <= 0 ){ // 사라지고 난 후 오브젝트 파괴
					this.alpha = 0;					
					Destroy(this.gameObject);
				}
			}
		}
			
		
	}
	
	public void kill () {
		this.action = 1;
		return;
	}
	
}
