using UnityEngine;

//The heal spell: the players and monsters within its reach get GetHeal(level) once
public class HealSpell : MonoBehaviour
{
    public float level;
    public float Radius = 5;
    public void Start(){
        foreach(Collider hit in Physics.OverlapSphere(transform.position, Radius))
            if(hit.gameObject.CompareTag("Player") || hit.gameObject.CompareTag("mobile"))
                hit.gameObject.SendMessage("GetHeal", level);
        Destroy(gameObject, 2);
    }
}
