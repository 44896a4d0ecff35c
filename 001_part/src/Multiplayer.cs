/*
 * Applies network RPCs on this machine so that other players and shared effects show up locally.
 * Remote players are matched by object name, which equals their ID. MPUpdate, SendPlayerTransform
 * and PlayAnim spawn the otherPlayer prefab through CreatePlayer when no object has that name, so
 * later messages find it. The other RPCs load prefabs from Resources by path and place them. Spell
 * RPCs also add a damage, heal or lightning component that carries the caster's level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Multiplayer : MonoBehaviour
{
    public Transform Player;
    public Transform otherPlayer;

    [RPC]
    public void MPUpdate(string ID, Vector3 Position){
        GameObject otherFound = GameObject.Find(ID);
        if(otherFound){
            // Sets LastUpdated to 2 on the remote copy; otherPlayerScript decides what that value
            // means.
            otherFound.GetComponent<otherPlayerScript>().LastUpdated = 2;
        }
        else{
            // The first message from an unknown ID creates its copy at the reported position with
            // no rotation.
            CreatePlayer(ID,Position,Quaternion.Euler(Vector3.zero));
        }
    }

    [RPC]
    public void SendPlayerTransform(string ID, Vector3 Position, Quaternion Rotation){
        GameObject otherFound = GameObject.Find(ID);
        if(otherFound){
            // Transforms are snapped to the received values, with no smoothing.
            otherFound.transform.position = Position;
            otherFound.transform.rotation = Rotation;
        }
        else{
            CreatePlayer(ID,Position,Rotation);
        }
    }

    [RPC]
    public void CreatePlayer(string ID, Vector3 Position, Quaternion Rotation){
        Transform newOtherPlayer = (Transform) Instantiate(otherPlayer,Position,Rotation);
        // This name is what lets GameObject.Find(ID) in the other RPCs locate the copy.
        newOtherPlayer.name = ID;
    }

    [RPC]
    public void PlayAnim(string ID, string animName, Vector3 Position){
        GameObject otherFound = GameObject.Find(ID);
        // Skips the crossfade if the clip is already playing, so repeated messages don't restart
        // it.
        if(otherFound && !otherFound.animation.IsPlaying(animName))
            otherFound.animation.CrossFadeQueued(animName, 0.3f, QueueMode.PlayNow);
        // The local player's own ID is excluded, so its broadcasts never create a duplicate of
        // itself.
        if(!otherFound && ID != NetworkHelper.PlayerID)
            CreatePlayer(ID, Position, Quaternion.Euler(Vector3.zero));
    }

    [RPC]
    public void sendParticleCreate(string particleName, Vector3 particlePosition){
        Transform newParticle = (Transform) Instantiate((Transform) Resources.Load("particles/" + particleName, typeof(Transform)),particlePosition,Quaternion.Euler(Vector3.zero));
    }

    [RPC]
    public void sendParticleCreateToTransform(string particleName, string IDNumber){
        // Requests for an ID with no matching object are dropped.
        if(GameObject.Find(IDNumber)){
            Transform newParticle = (Transform) Instantiate((Transform) Resources.Load("particles/" + particleName, typeof(Transform)),new Vector3(0,0,0),Quaternion.Euler(Vector3.zero));
            newParticle.transform.parent = GameObject.Find(IDNumber).transform;
            // Parented at zero local offset, the particle follows the target. It is renamed to ID
            // plus particle name.
            newParticle.transform.localPosition = new Vector3(0,0,0);
            newParticle.name = IDNumber + particleName;
        }
    }

    [RPC]
    public IEnumerator PlayAudio(string soundName, Vector3 Position)
    {
        Transform newSound = (Transform) Instantiate((Transform) Resources.Load("AudioSource", typeof(Transform)),Position,Quaternion.Euler(Vector3.zero));
        newSound.audio.clip = Resources.Load("sounds/" + soundName, typeof(AudioClip)) as AudioClip;
        newSound.audio.Play();
        // The sound object is removed after 3 seconds whatever the clip's length.
        yield return new WaitForSeconds(3);
        Destroy(newSound.gameObject);
    }

    [RPC]
    public void CreatePoint(string Effect, Vector3 Position){
        // Uses this component's rotation for the floating text, not one sent over the network.
        Transform Points = (Transform) Instantiate((Transform) Resources.Load("PointEff", typeof(Transform)), Position,transform.rotation);
        EffectScript Eff = Points.gameObject.GetComponent<EffectScript>();
        Eff.EffectName = Effect;
        Destroy(Points.gameObject, 2);
    }

    [RPC]
    public void CreateSpell(string spellName, float level, Vector3 Position, Quaternion Rotation)
    {
        Transform newSpell = (Transform) Instantiate((Transform) Resources.Load("spells/" + spellName, typeof(Transform)),Position,Rotation);
        // The component is added at runtime, so the spell prefab needn't carry it; level goes on
        // to it.
        Spell_Damager spellScript = newSpell.gameObject.AddComponent<Spell_Damager>();
        spellScript.level = level;
    }

    [RPC]
    public void Create_Heal(float level, Vector3 Position){
        Transform newSpell = (Transform) Instantiate((Transform) Resources.Load("spells/Heal", typeof(Transform)),Position,transform.rotation);
        HealSpell spellScript = newSpell.gameObject.AddComponent<HealSpell>();
        spellScript.level = level;
    }

    [RPC]
    public void CreateLightning(float level, Vector3 Position){
        Transform newSpell = (Transform) Instantiate((Transform) Resources.Load("particles/LightningStorm", typeof(Transform)),Position,transform.rotation);
        LightningStorm spellScript = newSpell.gameObject.AddComponent<LightningStorm>();
        spellScript.level = level;
    }
}
