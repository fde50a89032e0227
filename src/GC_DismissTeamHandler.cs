/*
 * Handles team dismissal for the main player. If the message carries a move speed and the player
 * is in team-ship mode, the player is unmounted when leading on a mount, then unbound and given
 * that speed. Without a move speed, a dismissal tip and chat line appear instead. TeamManager then
 * clears the team, the related panels and states are refreshed, and the message-type check runs
 * last.
 */
using Garrevex;
using Games.LogicObj;
using UnityEngine;

/// <summary>
/// 队伍解散处理
/// </summary>
class GC_DismissTeamHandler
{
    public static void Execute(object msg)
    {
        GC_DismissTeam dismissTeam = msg as GC_DismissTeam;
        if (dismissTeam == null)
        {
            return;
        }

        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }

        Obj_MainPlayer player = ObjManager.Instance.MainPlayer;
        if (player == null)
        {
            return;
        }

        if (dismissTeam.MoveSpeedSpecified)
        {
            //同行中
            if (player.IsInTeamShip())
            {
                //如果是队长且正在骑坐骑，下坐骑
                if (player.IsTeamLeader() && player.IsOnMount())
                {
                    player.UnMount();
                    // Camera distance is reset with -1 together with the unmount.
                    CameraLogic.Instance.SetCameraDistance(-1f);
                }
                //解绑定关系
                player.ClearBind();
                //改变速度
                player.OnMoveSpeedChange(dismissTeam.MoveSpeed);
            }
        }
        else
        {
            MessageTipManager.ShowTips(1006);
            ChatTool.AddTeamInfoChat(1006);
        }

        teamManager.OnTeamDismiss();

        //更新队员面板，聊天区域
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamAllMembersInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamChatBtn);
        CEventManager.Instance.FireEvent(EEventType.Event_GoToCopySceneTeamChange);
        // Runs after OnTeamDismiss and the refresh events, so it sees the state they leave.
        teamManager.CheckTeamMessageTypeAll();
    }
}
