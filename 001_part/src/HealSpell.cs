using UnityEngine;

//The heal spell: the players and monsters within its reach get GetHeal(level) once
public class HealSpell : MonoBehaviour
{
    public float level;
    public void Start(){
        foreach(Collider hit in Physics.OverlapSphere(transform.position, 5))
            if(hit.gameObject.CompareTag("Player") || hit.gameObject.CompareTag("mobile"))
                hit.gameObject.SendMessage("GetHeal", level);
        Destroy(gameObject, 2);
    }
}
