using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// Another player took off or landed: puts it into flying idle or onto the ground at the given
/// position and turns it to the given facing. The main player flies by its own input and is left
/// alone.
/// </summary>
public class GCFlyState
{
    public static void Execute(object msg)
    {
        GC_FLYSTATE packet = msg as GC_FLYSTATE;
        if (packet == null)
        {
            return;
        }

        Obj_OtherPlayer otherPlayer = Singleton<ObjManager>.Instance.FindObjCharacterInScene(packet.serverid) as Obj_OtherPlayer;
        if (otherPlayer == null || otherPlayer is Obj_MainPlayer)
        {
            return;
        }

        Vector3 pos = new Vector3(packet.posX, packet.posY, packet.posZ);
        if (packet.isFly)
        {
            otherPlayer.GoToFlyIdle(pos);
        }
        else
        {
            otherPlayer.GoToLand(pos);
        }

        Vector3 face = new Vector3(packet.faceX, packet.faceY, packet.faceZ);
        if (face != Vector3.zero)
        {
            otherPlayer.ObjTransform.rotation = Quaternion.LookRotation(face);
        }
    }
}
