using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// 下战旗（飞行中）: a player left the team ship and is put at the given place, in the air or on
/// the ground.
/// </summary>
public class GC_GetOffTeamShipFlyHandler
{
    public static void Execute(object msg)
    {
        GC_GetOffTeamShipFly vMsg = msg as GC_GetOffTeamShipFly;
        if (vMsg == null)
        {
            return;
        }
        Obj_OtherPlayer player = ObjManager.Instance.FindObjCharacterInScene(vMsg.ObjId) as Obj_OtherPlayer;
        if (player == null)
        {
            return;
        }
        Vector3 pos = new Vector3(vMsg.PosX, vMsg.PosY, vMsg.PosZ);
        if (vMsg.Flying)
        {
            player.GoToFlyIdle(pos);
        }
        else
        {
            player.GoToLand(pos);
        }
    }
}
