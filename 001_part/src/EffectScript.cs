using UnityEngine;

//Floating text on the "PointEff" prefab: EffectName rises from the object until it is destroyed (Multiplayer and Monster do it after 2 s)
public class EffectScript : MonoBehaviour
{
    public string EffectName;
    public void Update(){
        transform.position += Vector3.up * Time.deltaTime;
    }
    public void OnGUI(){
        Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);
        if(screenPos.z > 0)
            GUI.Label(new Rect(screenPos.x - 50, Screen.height - screenPos.y, 100, 20), EffectName);
    }
}
