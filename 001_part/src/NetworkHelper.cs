/*
 * Each public method looks Multiplayer up again through View, so a call needs a Multiplayer object
 * in the scene; otherwise reading networkView on the null result throws. Arguments are forwarded
 * unchanged, and only CreateSpell chooses between two RPCs.
 */
using UnityEngine;

//The sending side of Multiplayer's RPCs: each is sent through the NetworkView of the object holding Multiplayer, to every peer
public static class NetworkHelper
{
    public static string PlayerID;
    public static int TotalNPC;

    private static NetworkView View(){
        return ((Multiplayer) Object.FindObjectOfType(typeof(Multiplayer))).networkView;
    }
    public static void PlaySound(string soundName, Vector3 Position){
        View().RPC("PlayAudio", RPCMode.All, soundName, Position);
    }
    public static void CreateParticle(string particleName, Vector3 Position){
        View().RPC("sendParticleCreate", RPCMode.All, particleName, Position);
    }
    public static void CreatePoint(string Effect, Vector3 Position){
        View().RPC("CreatePoint", RPCMode.All, Effect, Position);
    }
    public static void CreateSpell(string spellName, float level, Vector3 Position, Quaternion Rotation){
        // "Heal" goes to its own RPC, which takes no rotation; any other name is passed on with
        // its rotation.
        if(spellName == "Heal")
            View().RPC("Create_Heal", RPCMode.All, level, Position);
        else
            View().RPC("CreateSpell", RPCMode.All, spellName, level, Position, Rotation);
    }
    public static void CreateLightning(float level, Vector3 Position){
        View().RPC("CreateLightning", RPCMode.All, level, Position);
    }
}
