/*
 * Moves a spell projectile forward at 10 units per second for at most two seconds. On collision,
 * objects tagged "mobile" or "Player" receive GetHit with level. Any contact not tagged
 * "otherPlayer" ends the projectile, after an explosion or lightning strike chosen by this
 * object's name.
 */
using UnityEngine;

[System.Serializable]
public class Spell_Damager : MonoBehaviour
{
    public float level;
    private int Ready;
    public virtual void Start() => Destroy(gameObject, 2);
    public virtual void FixedUpdate() => transform.Translate((Vector3.forward * Time.deltaTime) * 10);
    public virtual void OnCollisionEnter(Collision collision)
    {
        foreach (ContactPoint contact in collision.contacts)
        {
            GameObject CollidedObject = contact.otherCollider.gameObject;
            if (((CollidedObject.CompareTag("mobile") || CollidedObject.CompareTag("Player")))) {
                CollidedObject.SendMessage("GetHit", level);
            }
            if ((CollidedObject && !CollidedObject.CompareTag("otherPlayer"))) {
                Transform explosion;
                if ((gameObject.name.Contains("Fireball"))) {
                    explosion = (Transform)Instantiate((Transform)Resources.Load("particles/Explosion", typeof(Transform)), transform.position, transform.rotation);
                }
                if ((gameObject.name.Contains("Lightningball"))) {
                    NetworkHelper.CreateLightning(level, transform.position);
                }
                // Destroy takes effect after the frame: the loop stops here, so an object touched at
                // several points is hit once.
                Destroy(gameObject);
                break;
            }
        }
    }
    public virtual void Main()
    {
    }
}
