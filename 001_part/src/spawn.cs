/*
 * Spawns copies of creature at this spawner. At random intervals of 2 to 9 seconds, when
 * NetworkHelper.TotalNPC is below 5 and the spawn time has passed, it sets the next spawn 25 to 44
 * seconds ahead. It then creates a creature with a random heading, unless one already stands
 * within 15 units.
 */
using UnityEngine;

[System.Serializable]
public class Spawn : MonoBehaviour
{
    private float spawntime;
    public Transform creature;
    private float alive;
    private float pointtime;
    private float check;
    public virtual void Start()
    {
        // The integer overload excludes its maximum, so this is 0 and the first spawn can happen
        // at the first check.
        spawntime = UnityEngine.Random.Range(0, 1);
        pointtime = Time.time + spawntime;
    }
    public virtual void FixedUpdate()
    {
        if (!(check >= Time.time)) {
            if (!(NetworkHelper.TotalNPC >= 5)) {
                Control_MyMonster();
            }
            check = Time.time + UnityEngine.Random.Range(2, 10);
        }
    }
    public virtual void mm_spawn()
    {
        pointtime = Time.time + UnityEngine.Random.Range(25, 45);
        if ((!CheckArea())) {
            make_spawn();
        }
    }
    public virtual void make_spawn()
    {
        Transform sp = (Transform)UnityEngine.Object.Instantiate(creature, transform.position, transform.rotation);
        sp.transform.Rotate(0, UnityEngine.Random.Range(0, 360), 0);
        NetworkHelper.TotalNPC += 1;
    }
    public virtual void Control_MyMonster()
    {
        if (!(pointtime >= Time.time)) {
            mm_spawn();
        }
    }
    public virtual bool CheckArea()
    {
        // Copies are matched by name containment, since instantiated copies keep the creature's
        // name with a "(Clone)" suffix.
        foreach (Collider nearbyCollider in UnityEngine.Physics.OverlapSphere(transform.position, 15f))
            if ((nearbyCollider.gameObject.name.Contains(creature.name))) {
                return true;
            }
        return false;
    }
    public virtual void Main()
    {
    }
}
