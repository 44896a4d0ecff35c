/*
 * Demo scene that spawns devils around a priest at the origin through OnGUI buttons. The devil
 * array is used as a stack: devilSlot counts the live entries, spawning pushes onto it and killing
 * pops the most recent. Devils are aimed at the priest when spawned, when the priest is revived,
 * and told the target is gone when priestDefeated is called.
 */
using System;
using UnityEngine;
[Serializable]
public class SCR_devilExampleScene : MonoBehaviour
{
    public Texture texArrowLeft;
    public Texture texArrowRight;
    public GameObject priestObj;
    public GameObject[] devilObj;
    private GameObject[] devil;
    private float[] devilScale;
    private int devilSlot;
    private GameObject priest;
    private bool priestAlive;
    private int devilType;
    private string[] devilTypeStr;
    private float spawnDir;

    public virtual void Awake()
    {
        GameObject mainCamera = GameObject.FindWithTag("MainCamera");
        mainCamera.transform.position = new Vector3(0, 13f, 19.76f);
        mainCamera.transform.LookAt(new Vector3(0, 0, 2f));
        // Thirty slots; the spawn button is hidden once all are filled.
        devil = new GameObject[30];
        devilTypeStr = new string[] { "Imp", "Legion Devil", "Spinagon", "Cornugon" };
        // The fourth type is spawned at 1.5 scale.
        devilScale = new float[] { 1f, 1f, 1f, 1.5f };
        spawnPriest();
    }

    public virtual void OnGUI()
    {
        float x = Screen.width / 2;
        if (GUI.Button(new Rect(x - 150, 30, 50, 50), texArrowLeft)) changeDevilType(-1);
        if (GUI.Button(new Rect(x + 100, 30, 50, 50), texArrowRight)) changeDevilType(1);
        GUI.Box(new Rect(x - 100, 40, 200, 30), "Devil Type: " + devilTypeStr[devilType].ToString());
        if (devilSlot < devil.Length && GUI.Button(new Rect(50, 90, 200, 30), "Spawn Devil")) spawnDevil();
        if (GUI.Button(new Rect(50, 130, 200, 30), "Kill 1 Devil")) killDevil();
        if (GUI.Button(new Rect(50, 170, 200, 30), "Kill all Devils")) killAllDevils();
        if (!priestAlive && GUI.Button(new Rect(50, 210, 200, 30), "Revive Priest")) spawnPriest();
    }

    private void changeDevilType(int changeDir)
    {
        devilType += changeDir;
        // Wraps the type index within 0 to 3 when stepping one either way.
        if (devilType == -1) devilType = 3;
        if (devilType == 4) devilType = 0;
    }

    private void spawnDevil()
    {
        GameObject spawnPos = new GameObject("spawnPos");
        // Each spawn rotates another 80 to 160 degrees around the origin so consecutive devils
        // appear on different sides, 8.75 to 18 units out.
        float targetDir = UnityEngine.Random.Range(80f, 160f);
        spawnDir += targetDir;
        if (!(spawnDir < 360)) spawnDir -= 360;
        spawnPos.transform.Rotate(Vector3.up * spawnDir);
        float targetDist = UnityEngine.Random.Range(8.75f, 18f);
        spawnPos.transform.position = spawnPos.transform.position + spawnPos.transform.forward * targetDist;
        devil[devilSlot] = (GameObject)UnityEngine.Object.Instantiate(devilObj[devilType], spawnPos.transform.position, new Quaternion(0, 0, 0, 0));
        ((SCR_devil)devil[devilSlot].GetComponent(typeof(SCR_devil))).startUp(devilScale[devilType]);
        UnityEngine.Object.Destroy(spawnPos);
        // forceRotation makes a new devil face the priest at once.
        if (priestAlive) ((SCR_devil)devil[devilSlot].GetComponent(typeof(SCR_devil))).setTarget(priest, true);
        devilSlot++;
    }

    private void killDevil()
    {
        // Pops only if kill accepts; an emerging or already dying devil keeps its slot, and the
        // slot is reused after a later successful pop.
        if (devilSlot > 0) if (((SCR_devil)devil[devilSlot - 1].GetComponent(typeof(SCR_devil))).kill()) devilSlot--;
    }

    private void killAllDevils()
    {
        // Tries 30 pops. If the top devil refuses, each try hits the same devil and the ones below
        // it are not killed.
        for (int i = 0; i < devil.Length; i++) killDevil();
    }

    private void spawnPriest()
    {
        priest = (GameObject)UnityEngine.Object.Instantiate(priestObj, Vector3.zero, new Quaternion(0, 0, 0, 0));
        priestAlive = true;
        // Aims the existing devils at the new priest without snapping their rotation; the bool
        // test skips empty and destroyed entries.
        for (int i = 0; i < devil.Length; i++) if ((bool)devil[i]) ((SCR_devil)devil[i].GetComponent(typeof(SCR_devil))).setTarget(priest, false);
    }

    public virtual void priestDefeated()
    {
        for (int i = 0; i < devil.Length; i++) if ((bool)devil[i]) ((SCR_devil)devil[i].GetComponent(typeof(SCR_devil))).targetDestroyed();
        priestAlive = false;
    }

    public virtual void Main()
    {
    }
}
