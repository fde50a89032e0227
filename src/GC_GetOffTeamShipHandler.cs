using Games.LogicObj;
using Garrevex;

/// <summary>
/// 下战旗: the main player left the team ship. As when the team is dismissed during team travel,
/// a leader on the mount gets off it and the bind to the leader is undone; the team no longer
/// counts as riding, which the team views redraw from.
/// </summary>
public class GC_GetOffTeamShipHandler
{
    public static void Execute(object msg)
    {
        GC_GetOffTeamShip vMsg = msg as GC_GetOffTeamShip;
        if (vMsg == null)
        {
            return;
        }
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (player != null && player.IsInTeamShip())
        {
            if (player.IsTeamLeader() && player.IsOnMount())
            {
                player.UnMount();
                CameraLogic.Instance.SetCameraDistance(-1f);
            }
            player.ClearBind();
        }
        if (teamManager != null)
        {
            teamManager.InTeamShip = false;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
    }
}
