/*
 * Records the auto-match target id on the team manager, starts the main player's match handling
 * for an active target, and refreshes the team shortcut.
 */
using Games.LogicObj;
using Garrevex;

/// <summary>
/// 一键匹配（个人找队伍）状态返回：目标为-1表示已取消
/// </summary>
public class GC_UserAutoMatch_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UserAutoMatch_Ret vMsg = msg as GC_UserAutoMatch_Ret;
        if (vMsg == null || !vMsg.TargetIdSpecified)
        {
            return;
        }
        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }
        teamManager.UserAutoMatchTargetId = vMsg.TargetId;
        // A running match starts the main player's 360-second "keep looking?" timer.
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        // A negative target such as -1 only stores the id. A target of 0 or more also calls
        // OnUserAutoMatch, and this call is skipped if there is no main player.
        if (vMsg.TargetId >= 0 && mainPlayer != null)
        {
            mainPlayer.OnUserAutoMatch();
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
    }
}
