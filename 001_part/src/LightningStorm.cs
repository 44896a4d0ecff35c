using UnityEngine;

//The lightning storm a lightning ball leaves: the monsters within its reach get GetHit(level) once
public class LightningStorm : MonoBehaviour
{
    public float level;
    public void Start(){
        foreach(Collider hit in Physics.OverlapSphere(transform.position, 5))
            if(hit.gameObject.CompareTag("mobile"))
                hit.gameObject.SendMessage("GetHit", level);
        Destroy(gameObject, 2);
    }
}
