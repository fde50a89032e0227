using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// 组队跟随：跟随队长到给定位置
/// </summary>
public class GC_TeamFollow_RetHandler
{
    public static void Execute(object msg)
    {
        GC_TeamFollow_Ret vMsg = msg as GC_TeamFollow_Ret;
        if (vMsg == null)
        {
            return;
        }
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        Vector3 leaderPos = new Vector3(vMsg.PosX, vMsg.PosY, vMsg.PosZ);
        // The follow notice shows only when the follow starts, not on each new leader position.
        bool bNeedNotice = !mainPlayer.IsTeamFollow();
        mainPlayer.EnterTeamFollow(vMsg.LeaderObjId, leaderPos, vMsg.IsFlying, bNeedNotice);
    }
}
