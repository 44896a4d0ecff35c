/*
 * Runs one melee enemy each physics step. One second after Start it looks up the player by the
 * object name held in NetworkHelper.PlayerID. It then re-checks every so often whether the player
 * is in chase range, walks toward them, and attacks on a random cooldown once within HitDistance.
 * GetHit and GetHeal change HP and show floating text from the PointEff prefab. At zero HP, Die
 * plays the death animation, removes the object after five seconds and gives Experience to nearby
 * Player-tagged colliders. The Died flag stops later updates, hits and heals.
 */
using UnityEngine;
using System.Collections;
//The Monster script just handles the Monster, everything else is in the player script
[System.Serializable]
public class Monster : MonoBehaviour
{
    /// <summary>
    /// Time before which a chasing monster won't turn toward the player again; RotateMe sets it.
    /// </summary>
    private float nextRotation = 0;
    /// <summary>
    /// Time of the next range check; each check pushes it 0.5 to 2 seconds ahead, so the chase
    /// decision isn't redone every step.
    /// </summary>
    private float nextCanSee = 0;

    /// <summary>
    /// Attack cooldown deadline.
    /// </summary>
    private float nextAttack = 0;
    /// <summary>
    /// 1 means chase: the player was between HitDistance and 20 units away at the last range check;
    /// 0 means idle.
    /// </summary>
    private int PlayerSee = 0;
    private GameObject ActiveEnemy;
    private int Died = 0;
    private Transform PointTR;
    public string Sound_Attack;
    public string Sound_Die;
    /// <summary>
    /// Starting HP captured in Start, used as the heal cap.
    /// </summary>
    private float MaxHP;
    public float HP;
    public float Speed;
    public float HitDistance;
    public float Damage;
    public float Experience;
    public IEnumerator Start(){
        PointTR = (Transform) Resources.Load("PointEff", typeof(Transform));
        MaxHP = HP;
        // During this second ActiveEnemy is null, so FixedUpdate only keeps the idle animation
        // playing.
        yield return new WaitForSeconds(1);
        // If no object has that name, ActiveEnemy stays null and the monster idles for good.
        ActiveEnemy = GameObject.Find(NetworkHelper.PlayerID);
    }
    public void FixedUpdate(){
        if(Died == 1)
            return;
        if(ActiveEnemy){
            CheckForPlayer();
        }
        else if(!animation.IsPlaying("idle")){
            animation.CrossFadeQueued("idle", 0.3f, QueueMode.PlayNow);
        }
    }
    //Check if the player is near the monster
    public void CheckForPlayer(){
        // A dead player is ignored, so the monster freezes in its current animation.
        if(ActiveEnemy.gameObject.GetComponent<PlayerScript>().Died == 1)
            return;
        //if next check frame
        if(nextCanSee < Time.time){
            //if player is not so close and not so far, try to hit
            if(Vector3.Distance(transform.position, ActiveEnemy.transform.position) < 20 && Vector3.Distance(transform.position, ActiveEnemy.transform.position) >= HitDistance)
                PlayerSee = 1;
            else
                PlayerSee = 0;
            // Example: at Time.time 10 the next check lands somewhere between 10.5 and 12.
            nextCanSee = Time.time + Random.Range(0.5f, 2f);
        }
        //if can hit
        if(nextAttack < Time.time && Vector3.Distance(transform.position, ActiveEnemy.transform.position) < HitDistance){
            if(!animation.IsPlaying("attack"))
                animation.CrossFadeQueued("attack", 0.3f, QueueMode.PlayNow);
            //look back to player
            RotateMe();
            //set next attack
            nextAttack = Time.time + Random.Range(2, 4);
            //send damage
            ActiveEnemy.SendMessage("GetHit", Damage);
            // Blends back to idle 0.2 seconds before the attack clip ends.
            StartCoroutine(ReturnToIdle(animation["attack"].length));
            NetworkHelper.PlaySound(Sound_Attack, transform.position);
        }
        if(PlayerSee == 1){
            //rotate target
            if(nextRotation < Time.time)
                RotateMe();
            if(!animation.IsPlaying("run") && !animation.IsPlaying("attack"))
                animation.CrossFadeQueued("run", 0.3f, QueueMode.PlayNow);
            //move forward to target
            transform.Translate(Vector3.forward*Time.deltaTime*2*Speed);
        }
        else{
            if(!animation.IsPlaying("idle") && !animation.IsPlaying("attack"))
                animation.CrossFadeQueued("idle", 0.3f, QueueMode.PlayNow);
        }
    }
    public bool CanSee(GameObject enemy){
        RaycastHit hit;
        Vector3 raypos = (enemy.transform.position - transform.position);
        // Casts up to 100 units from half a unit above the monster. It returns true only if the
        // first collider hit belongs to the enemy itself.
        if(Physics.Raycast(transform.position + Vector3.up*0.5f, raypos + Vector3.up*0.5f, out hit, 100) && hit.collider.gameObject == enemy){
            return true;
        }
        return false;
    }
    public void GetHit(float HitPoint){
        if(Died == 1)
            return;
        NetworkHelper.PlaySound(Sound_Attack, transform.position);
        // HP is not clamped, so it can drop below zero before Die runs.
        HP -= HitPoint;
        NetworkHelper.CreateParticle("blood", transform.position + Vector3.up*2);
        if(HP <= 0)
            Die();
        else
            PointEffect("-" + HitPoint);
    }
    public void GetHeal(float Point){
        if(Died == 1)
            return;
        // Example: HP 80, MaxHP 100, heal 30 gives 100, yet the text still shows "+30 Heal!".
        HP = Mathf.Min(HP + Point, MaxHP);
        PointEffect("+" + Point + " Heal!");
    }
    public IEnumerator ReturnToIdle(float WaitFor){
        yield return new WaitForSeconds(WaitFor - 0.2f);
        animation.CrossFadeQueued("idle", 0.3f, QueueMode.PlayNow);
    }
    public void PointEffect(string HitPoint){
        Transform MyPoints = (Transform) Instantiate(PointTR, transform.position, transform.rotation); 
        EffectScript Effect = MyPoints.gameObject.GetComponent<EffectScript>();
        Effect.EffectName = HitPoint;
        Destroy(MyPoints.gameObject, 2);
    }
    public void Die(){
        NetworkHelper.PlaySound(Sound_Die, transform.position);
        // Keeps the shared NPC count in step with living monsters.
        NetworkHelper.TotalNPC--;
        Died = 1;
        //show effect
        PointEffect("+" + Experience + " EXP!");
        //destroy components
        Destroy(this);
        Destroy(rigidbody);
        Destroy(gameObject.collider);
        animation.CrossFadeQueued("die", 0.3f, QueueMode.PlayNow);
        Destroy(gameObject, 5);
        //make experience
        MakeExperience();
    }
    public void RotateMe(){
        Vector3 relativePos = ActiveEnemy.transform.position - transform.position;
        // Zeroing the height difference keeps the monster upright, turning only around the
        // vertical axis.
        relativePos.y = 0;
        transform.rotation = Quaternion.LookRotation(relativePos);
        // Integer Range again, so the next turn comes 1 or 2 seconds later.
        nextRotation = 1*Time.time + 1 * Random.Range(1, 3);
    }
    public void MakeExperience(){
        // The reward goes once per Player-tagged collider within 20 units, so an object with
        // several such colliders gets it several times.
        Collider[] hitColliders = Physics.OverlapSphere(transform.position, 20);
        for(int i = 0; i < hitColliders.Length; i += 1){
            if(hitColliders[i].gameObject.CompareTag("Player")){
                hitColliders[i].gameObject.SendMessage("GetExp", Experience);
            }
        }
    }
}
