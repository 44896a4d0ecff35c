/*
 * Each frame, places the camera at a fixed offset from Player: 20.5 units along x, 14 back along z
 * and 34 above. Its rotation is left unchanged.
 */
using UnityEngine;

[System.Serializable]
public class RPGCamera : MonoBehaviour
{
    public Transform Player;
    public virtual void Update()
    {
        float targetX = (Player.position.x + 20.5f);
        Vector3 posX;
        posX = transform.position;
        posX.x = targetX;
        transform.position = posX;
        float targetZ = (Player.position.z - 14);
        Vector3 posZ;
        posZ = transform.position;
        posZ.z = targetZ;
        transform.position = posZ;
        float targetY = (Player.position.y + 34);
        Vector3 posY;
        posY = transform.position;
        posY.y = targetY;
        transform.position = posY;
    }
    public virtual void Main()
    {
    }
}
