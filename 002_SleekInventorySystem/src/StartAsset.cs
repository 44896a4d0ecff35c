/*
 * On start, moves Player/Mouse to a fixed position and links the Camera, Hero and symmetry
 * transforms into the scene's hrAction and camAction components.
 */
using UnityEngine;

public class StartAsset : MonoBehaviour {
    private hrAction hr;
    private camAction cam;

    void Start()
    {
        GameObject.Find("Player/Mouse").transform.position = new Vector3(0.3544f, -1.082f, 0.0269f);
        // Both components must exist in the scene, because the lines below assign fields on them.
        hr = FindObjectOfType(typeof(hrAction)) as hrAction;
        cam = FindObjectOfType(typeof(camAction)) as camAction;
        hr.cam = GameObject.Find("Camera").transform;
        cam.target = GameObject.Find("Hero").transform;
        cam.symmetry = GameObject.Find("symmetry").transform;
    }
}
