using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// Another player moves in the air: hands its target position, vertical and horizontal
/// directions, speed and flight animation to the character, which flies there. The main player's
/// own flight is not driven by this message.
/// </summary>
public class GCFlyMove
{
    public static void Execute(object msg)
    {
        GC_FLYMOVE packet = msg as GC_FLYMOVE;
        if (packet == null)
        {
            return;
        }

        Obj_OtherPlayer otherPlayer = Singleton<ObjManager>.Instance.FindObjCharacterInScene(packet.serverid) as Obj_OtherPlayer;
        if (otherPlayer == null || otherPlayer is Obj_MainPlayer)
        {
            return;
        }

        Vector3 pos = new Vector3(packet.posx, packet.posy, packet.posz);
        Vector3 vertDir = new Vector3(packet.vertDirX, packet.vertDirY, packet.vertDirZ);
        Vector3 horDir = new Vector3(packet.horDirX, packet.horDirY, packet.horDirZ);
        // A player that is still on the ground takes off first.
        if (!otherPlayer.IsFlying)
        {
            otherPlayer.GoToFlyIdle(pos);
        }
        otherPlayer.FlyMoveTo(pos, vertDir, horDir, packet.speed, packet.animId, packet.isFaceTo);
    }
}
