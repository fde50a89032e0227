using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// Another player stopped moving in the air: it hovers (flying idle) at the given position with
/// the given facing. The main player's own flight is not driven by this message.
/// </summary>
public class GCFlyStopMove
{
    public static void Execute(object msg)
    {
        GC_FLYSTOPMOVE packet = msg as GC_FLYSTOPMOVE;
        if (packet == null)
        {
            return;
        }

        Obj_OtherPlayer otherPlayer = Singleton<ObjManager>.Instance.FindObjCharacterInScene(packet.serverid) as Obj_OtherPlayer;
        if (otherPlayer == null || otherPlayer is Obj_MainPlayer || !otherPlayer.IsFlying)
        {
            return;
        }

        otherPlayer.GoToFlyIdle(new Vector3(packet.posX, packet.posY, packet.posZ));
        Vector3 face = new Vector3(packet.faceX, packet.faceY, packet.faceZ);
        if (face != Vector3.zero)
        {
            otherPlayer.ObjTransform.rotation = Quaternion.LookRotation(face);
        }
    }
}
