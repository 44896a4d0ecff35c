/*
 * Runs one devil enemy as a state machine held in the action field and timed by actionCounter. The
 * states are 100 emerge, 0 idle, 1 walk, 10 to 12 melee, 20 to 23 ranged, and 50 to 52 dying.
 * startUp chooses per-type tuning, scales it, and starts the emerge state. Update then advances
 * states and moves the object by speed. setAction is the only place that resets the counter and
 * starts animations and effects, so each state's entry work happens once. The owner supplies the
 * target through setTarget and targetDestroyed, and calls kill to knock the devil down.
 */
using System;
using UnityEngine;
[Serializable]
public class SCR_devil : MonoBehaviour
{
    /// <summary>
    /// Chooses the tuning block in startUp: 0, 1, 2 or 3. Any other value leaves the names and
    /// timings unset.
    /// </summary>
    public int type;
    /// <summary>
    /// By use: 0 is spawned at startUp, 1 on the final landing, 2 is the melee trail, and 3 is the
    /// melee hit burst.
    /// </summary>
    public GameObject[] effectObj;
    private Transform effect;
    private string nameStr;
    private GameObject target;
    public GameObject projectileObj;
    private bool hasProjectile;
    private int projectileCurrent;
    private int projectileTotal;
    private Vector3 speed;
    private float walkSpeed;
    private float idleTime;
    private Quaternion rotTarget;
    private float attackRange;
    private bool inRange;
    /// <summary>
    /// Index 0 is the wind-up before a hit or shot; index 1 is the recovery after it.
    /// </summary>
    private float[] attackTime;
    private int attackPower;
    /// <summary>
    /// Downward acceleration while falling in state 50, multiplied by the spawn scale.
    /// </summary>
    private float grav = 20f;
    private Vector2 fallForce;
    private int bounceTotal;
    private float fallImpactScale;
    private Transform attackTrailHolder;
    private Vector3 attackTrailOffset;
    public Color attackTrailColour;
    private float attackTrailWidth;
    private float attackTrailDuration;
    private float attackHitScale;
    private Vector2 attackOffset;
    /// <summary>
    /// Replaced by 100 when startUp calls setAction, so a devil that never gets startUp would start
    /// walking.
    /// </summary>
    private int action = 1;
    private float actionCounter;
    private float emergeTime;

    /// <summary>
    /// Fills per-type values, then multiplies every distance, speed, force and effect size by
    /// scale. Example: a fourth-type devil at scale 1.5 has attackRange 2.75 × 1.5 = 4.125 and
    /// walkSpeed 1.3 × 1.5 = 1.95.
    /// </summary>
    public virtual void startUp(float scale)
    {
        attackTime = new float[2];
        float particleScale = 0f;
        if (type == 0)
        {
            nameStr = "imp_";
            effect = transform.Find("BONE_pelvis/BONE_spine/BONE_armLeft/meteorCharge");
            ((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).minSize = ((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).minSize * scale;
            ((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).maxSize = ((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).maxSize * scale;
            walkSpeed = 1.5f;
            attackRange = UnityEngine.Random.Range(6f, 8.7f);
            attackTime = new float[] { 1.2f, 0.5f };
            attackPower = 3;
            hasProjectile = true;
            projectileTotal = 1;
            fallForce = new Vector2(6.5f, 9f);
            fallImpactScale = 0.725f;
            attackOffset = new Vector2(1.15f, 1.05f);
            emergeTime = 0.455f;
            particleScale = 0.8f;
        }
        if (type == 1)
        {
            nameStr = "legionDevil_";
            walkSpeed = 1.8f;
            attackRange = 2.4f;
            attackTime = new float[] { 0.4f, 1.1f };
            attackPower = 2;
            hasProjectile = false;
            fallForce = new Vector2(5f, 7.5f);
            fallImpactScale = 0.8f;
            attackTrailHolder = transform.Find("BONE_pelvis/BONE_spine/BONE_armRight/BONE_hand");
            attackTrailOffset = new Vector3(0, 0, 0.87f);
            attackTrailWidth = 0.65f;
            attackTrailDuration = 0.75f;
            attackHitScale = 0.95f;
            attackOffset = new Vector2(2.1f, 1.3f);
            emergeTime = 0.52f;
            particleScale = 1;
        }
        if (type == 2)
        {
            nameStr = "spinagon_";
            animation[nameStr + "chargeUp"].speed = 1.3f;
            animation[nameStr + "shoot"].speed = 1.2f;
            walkSpeed = 2.2f;
            attackRange = UnityEngine.Random.Range(6f, 8.7f);
            attackTime = new float[] { 1.2f, 0.75f };
            attackPower = 1;
            hasProjectile = true;
            projectileTotal = 3;
            fallForce = new Vector2(5f, 7.5f);
            fallImpactScale = 0.85f;
            attackOffset = new Vector2(1.15f, 1.05f);
            emergeTime = 0.65f;
            particleScale = 1;
        }
        if (type == 3)
        {
            nameStr = "cornugon_";
            walkSpeed = 1.3f;
            attackRange = 2.75f;
            attackTime = new float[] { 0.82f, 1.835f };
            attackPower = 6;
            hasProjectile = false;
            fallForce = new Vector2(4f, 5.5f);
            fallImpactScale = 0.9f;
            attackTrailHolder = transform.Find("BONE_pelvis/BONE_spine/BONE_armLeft/BONE_hand");
            attackTrailOffset = new Vector3(0, 0, 1.15f);
            attackTrailWidth = 0.65f;
            attackTrailDuration = 1.25f;
            attackHitScale = 1.1f;
            attackOffset = new Vector2(3.1f, 0.25f);
            emergeTime = 1.4f;
            particleScale = 1;
        }
        // Starts the emerge animation; state 0 follows after emergeTime.
        setAction(100);
        attackTrailWidth *= scale;
        attackOffset *= scale;
        fallForce *= scale;
        grav *= scale;
        fallImpactScale *= scale;
        attackHitScale *= scale;
        transform.localScale = new Vector3(scale, scale, scale);
        attackRange *= scale;
        walkSpeed *= scale;
        // Per-devil randomness of ±15% on knockback, so devils of the same type fly different
        // distances when killed.
        float r = UnityEngine.Random.Range(0.85f, 1.15f);
        fallForce *= r;
        ((SCR_sinkUnder)GetComponent(typeof(SCR_sinkUnder))).shakeScale = ((SCR_sinkUnder)GetComponent(typeof(SCR_sinkUnder))).shakeScale * scale;
        particleScale *= scale;
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(effectObj[0], transform.position, new Quaternion(0, 0, 0, 0));
        ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).minSize = ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).minSize * particleScale;
        ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).maxSize = ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).maxSize * particleScale;
        ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).rndVelocity = ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).rndVelocity * particleScale;
        ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).worldVelocity = ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).worldVelocity * particleScale;
        ((ParticleAnimator)go.GetComponent(typeof(ParticleAnimator))).force = ((ParticleAnimator)go.GetComponent(typeof(ParticleAnimator))).force * particleScale;
    }

    /// <summary>
    /// forceRotation snaps the facing at once instead of slerping toward it. An idle devil's
    /// counter is reset, so it waits a full idle time again before walking.
    /// </summary>
    public virtual void setTarget(GameObject newTarget, bool forceRotation)
    {
        target = newTarget;
        if (forceRotation)
        {
            updateFacing();
            transform.rotation = rotTarget;
        }
        if (action == 0) actionCounter = 0;
    }

    public virtual void Update()
    {
        updateAction();
        updatePosition();
    }

    /// <summary>
    /// The states are tested one after another in the same frame. A state entered earlier in this
    /// method is checked again at once, but its counter was just reset, so its timed steps cannot
    /// fire until later frames.
    /// </summary>
    private void updateAction()
    {
        actionCounter += Time.deltaTime;
        if (action == 0)
        {
            updateFacing();
            // Idle ends only when the timer has run out and a target exists; without a target the
            // devil stays idle.
            if (!(actionCounter < idleTime) && (bool)target) setAction(1);
        }
        if (action == 1)
        {
            updateFacing();
            // The else belongs to the inner if: melee types go to state 10 and projectile types go
            // to 20.
            if (checkRange())if (!hasProjectile) setAction(10);
            else setAction(20);
        }
        // A 0.25 s pause in idle pose, then the attack. Range is not checked again here, so the
        // melee loop 10→11→12→10 keeps going and never returns to walking.
        if (action == 10 && !(actionCounter < 0.25f)) setAction(11);
        if (action == 11 && !(actionCounter < attackTime[0]))
        {
            // The hit lands only if the target is still in range when the wind-up ends; otherwise
            // the swing is skipped.
            if (checkRange())
            {
                Vector3 posHit = transform.position + transform.forward * attackOffset.x + Vector3.up * attackOffset.y;
                GameObject hitEffect = (GameObject)UnityEngine.Object.Instantiate(effectObj[3], posHit, transform.rotation);
                ((ParticleEmitter)hitEffect.GetComponent(typeof(ParticleEmitter))).minSize = ((ParticleEmitter)hitEffect.GetComponent(typeof(ParticleEmitter))).minSize * attackHitScale;
                ((ParticleEmitter)hitEffect.GetComponent(typeof(ParticleEmitter))).maxSize = ((ParticleEmitter)hitEffect.GetComponent(typeof(ParticleEmitter))).maxSize * attackHitScale;
                ((ParticleEmitter)hitEffect.GetComponent(typeof(ParticleEmitter))).localVelocity = ((ParticleEmitter)hitEffect.GetComponent(typeof(ParticleEmitter))).localVelocity * attackHitScale;
                ((ParticleEmitter)hitEffect.GetComponent(typeof(ParticleEmitter))).rndVelocity = ((ParticleEmitter)hitEffect.GetComponent(typeof(ParticleEmitter))).rndVelocity * attackHitScale;
                ((SCR_priest)target.GetComponent(typeof(SCR_priest))).hit(attackPower, transform.position);
            }
            // Goes to 12 without setAction, keeping the counter, so the recovery in 12 is measured
            // from the start of the attack. Example: with timings 0.4 and 1.1, the next attack
            // starts 1.1 s after the previous one began.
            action++;
        }
        if (action == 12 && !(actionCounter < attackTime[1])) setAction(10);
        if (action == 20 && !(actionCounter < 0.4f)) setAction(21);
        if (action == 21 && !(actionCounter < attackTime[0])) setAction(22);
        // State 22 fires the first shot on entry. If that finishes the volley (total 1), it waits
        // the recovery time; otherwise it hands off to 23 for the rest.
        if (action == 22)
        {
            if (projectileCurrent == projectileTotal)
            {
                if (!(actionCounter < attackTime[1])) setAction(20);
            }
            else setAction(23);
        }
        // Each 0.2 s fires one more shot until the count is met, then returns to 20. Example:
        // total 3 fires at entry, +0.2 s and +0.4 s, then leaves at +0.6 s without the recovery
        // wait used in 22.
        if (action == 23 && !(actionCounter < 0.2f))if (projectileCurrent == projectileTotal) setAction(20);
        else
        {
            fireProjectile();
            setAction(23);
        }
        // Ballistic fall from the knockback velocity set on entry to state 50.
        if (action == 50)
        {
            speed.y = speed.y - grav * Time.deltaTime;
            if (!(transform.position.y > 0))
            {
                Vector3 groundPos = transform.position;
                groundPos.y = 0;
                transform.position = groundPos;
                // Each ground contact flips vertical speed at 60% and keeps 80% of horizontal
                // speed. Example: landing at about -9 bounces at 5.4, then about 3.24.
                speed.y = speed.y * -0.6f;
                speed.x = speed.x * 0.8f;
                speed.z = speed.z * 0.8f;
                bounceTotal++;
                // After the third contact the devil stops bouncing and lies dead; it keeps sliding
                // until the 51 state's damping stops it.
                if (bounceTotal == 3)
                {
                    speed.y = 0;
                    setAction(51);
                }
            }
        }
        if (action == 100 && !(actionCounter < emergeTime)) setAction(0);
        // Horizontal slide eases to zero. After 1.7 s the state moves to 52, which nothing
        // handles, and the sink component takes over.
        if (action == 51)
        {
            speed = Vector3.Lerp(speed, Vector3.zero, Time.deltaTime * 2.5f);
            if (!(actionCounter < 1.7f))
            {
                action++;
                ((SCR_sinkUnder)GetComponent(typeof(SCR_sinkUnder))).startSink();
            }
        }
    }

    /// <summary>
    /// Sets the state, resets the timer, and does the one-time entry work: animation, speed, and
    /// effects.
    /// </summary>
    private void setAction(int newAction)
    {
        action = newAction;
        actionCounter = 0;
        if (action == 0)
        {
            speed = Vector3.zero;
            animation.CrossFade(nameStr + "idle", 0.15f);
            setIdleTime();
        }
        if (action == 1) animation.CrossFade(nameStr + "walk", 0.2f);
        if (action == 10)
        {
            speed = Vector3.zero;
            animation.CrossFade(nameStr + "idle", 0.15f);
            // Calls setAction recursively to drop back to idle when there is no target to attack.
            if (target == null) setAction(0);
        }
        if (action == 11)
        {
            animation.Rewind(nameStr + "attack");
            animation.CrossFade(nameStr + "attack", 0.2f);
            // The trail is spawned at the origin; its startUp then parents it to the hand bone at
            // the offset.
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(effectObj[2], Vector3.zero, new Quaternion(0, 0, 0, 0));
            ((SCR_attackTrail)go.GetComponent(typeof(SCR_attackTrail))).startUp(attackTrailHolder, attackTrailOffset, attackTrailColour, attackTrailWidth, attackTrailDuration);
        }
        if (action == 20)
        {
            speed = Vector3.zero;
            // Resets the shot count so each volley starts from zero.
            projectileCurrent = 0;
            animation.CrossFade(nameStr + "idle", 0.15f);
            if (target == null) setAction(0);
        }
        if (action == 21)
        {
            animation.CrossFade(nameStr + "chargeUp", 0.2f);
            if (type == 0) ((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).emit = true;
        }
        if (action == 22)
        {
            animation.CrossFade(nameStr + "shoot", 0.1f);
            if (type == 0) ((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).emit = false;
            // The first shot leaves on entering the shoot state, so fireProjectile already counts
            // 1 before state 22's update runs.
            fireProjectile();
        }
        if (action == 50)
        {
            animation.CrossFade(nameStr + "hurt", 0.15f);
            // Knockback goes backwards from the facing direction and upwards. Position is moved
            // once right away so the fall starts this frame.
            speed = transform.forward * -fallForce.x + Vector3.up * fallForce.y;
            updatePosition();
        }
        if (action == 51)
        {
            animation.CrossFade(nameStr + "dead", 0.185f);
            // The landing effect sits below the body by 0.6 × fallImpactScale and ahead along the
            // remaining slide by 0.3 s of speed.
            Vector3 bloodHit = new Vector3(transform.position.x, transform.position.y - fallImpactScale * 0.6f, transform.position.z) + speed * 0.3f;
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(effectObj[1], bloodHit, new Quaternion(0, 0, 0, 0));
            ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).minSize = ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).minSize * fallImpactScale;
            ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).maxSize = ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).maxSize * fallImpactScale;
            ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).worldVelocity = ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).worldVelocity * fallImpactScale;
            ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).rndVelocity = ((ParticleEmitter)go.GetComponent(typeof(ParticleEmitter))).rndVelocity * fallImpactScale;
            ((ParticleAnimator)go.GetComponent(typeof(ParticleAnimator))).force = ((ParticleAnimator)go.GetComponent(typeof(ParticleAnimator))).force * fallImpactScale;
        }
        if (action == 100) animation.Play(nameStr + "emerge");
    }

    private void updatePosition()
    {
        transform.position = transform.position + speed * Time.deltaTime;
    }

    /// <summary>
    /// Aims at the target on the ground plane only, so height differences do not tilt the devil.
    /// With no target, it keeps turning toward the last aim.
    /// </summary>
    private void updateFacing()
    {
        if ((bool)target)
        {
            Vector3 toTarget = new Vector3(target.transform.position.x, 0, target.transform.position.z) - new Vector3(transform.position.x, 0, transform.position.z);
            rotTarget = Quaternion.LookRotation(toTarget);
        }
        // Turns part of the way each frame instead of snapping, at a rate of 4.5 times the frame
        // time.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotTarget, Time.deltaTime * 4.5f);
        // Walking speed follows the current facing, so the devil curves toward the target as it
        // turns.
        if (action == 1) speed = transform.forward * walkSpeed;
    }

    private void fireProjectile()
    {
        // Shots start from the same forward and up offset used for melee hits and inherit the
        // devil's scale, facing and power.
        Vector3 posProjectile = transform.position + transform.forward * attackOffset.x + Vector3.up * attackOffset.y;
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(projectileObj, posProjectile, new Quaternion(0, 0, 0, 0));
        ((SCR_devilProjectile)go.GetComponent(typeof(SCR_devilProjectile))).startUp(transform.localScale.x, transform.forward, transform.rotation, attackPower);
        projectileCurrent++;
    }

    private bool checkRange()
    {
        bool ok = false;
        if ((bool)target)
        {
            // Horizontal distance on the XZ plane; in range includes exactly equal to attackRange.
            float dist = Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(target.transform.position.x, target.transform.position.z));
            if (!(dist > attackRange)) ok = true;
        }
        return ok;
    }

    private void setIdleTime()
    {
        idleTime = UnityEngine.Random.Range(1f, 2.2f);
    }

    /// <summary>
    /// Returns false while emerging (100) or already dying (50 and above), so a devil can be
    /// knocked down only once. Caller bookkeeping depends on this result.
    /// </summary>
    public virtual bool kill()
    {
        bool ok = false;
        if (action < 50)
        {
            setAction(50);
            // Stops the charging particles in case the kill interrupts a charge-up.
            if (type == 0) ((ParticleEmitter)effect.GetComponent(typeof(ParticleEmitter))).emit = false;
            ok = true;
        }
        return ok;
    }

    public virtual void targetDestroyed()
    {
        target = null;
        // Only a walking devil is sent back to idle; idle devils stay idle because they need a
        // target, and attacking states find no target the next time they enter 10 or 20.
        if (action == 1) setAction(0);
    }

    public virtual void Main()
    {
    }
}
