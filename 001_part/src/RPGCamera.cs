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
        float R_LX = (Player.position.x + 20.5f);
        Vector3 z_ax;
        z_ax = transform.position;
        z_ax.x = R_LX;
        transform.position = z_ax;
        float R_LZ = (Player.position.z - 14);
        Vector3 a_x;
        a_x = transform.position;
        a_x.z = R_LZ;
        transform.position = a_x;
        float R_LY = (Player.position.y + 34);
        Vector3 a_y;
        a_y = transform.position;
        a_y.y = R_LY;
        transform.position = a_y;
    }
    public virtual void Main()
    {
    }
}
