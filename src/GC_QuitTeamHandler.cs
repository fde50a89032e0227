/*
 * Handles a member leaving the team. The leaver's name and guid are read before OnUserLeaveTeam
 * changes the member list, and panels and chat state refresh next. SelfLeave picks between tips
 * 1015/1016 and 1017/1018. A negative TeamId selects the wording that names the main player. A
 * self leave with a negative TeamId also opens the team platform and may request a personal world
 * boss. Finally, a positive stored team platform id is cleared and reopens the team UI in
 * auto-match mode.
 */
using System;
using Garrevex;
using Games.LogicObj;

/// <summary>
/// 队员离开队伍处理
/// </summary>
class GC_QuitTeamHandler
{
    public static void Execuet(Object msg)
    {
        GC_QuitTeam quitTeam = msg as GC_QuitTeam;
        if (quitTeam == null)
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

        TeamMemberUnit leftMember = teamManager.GetMemberByGuid(quitTeam.UserGuid);
        string name = "";
        // If the leaver is not a known member, tips and chat fall back to an empty name and guid
        // -1.
        long charGuid = -1;
        if (leftMember != null)
        {
            name = leftMember.Name;
            charGuid = leftMember.CharGuid;
        }

        teamManager.OnUserLeaveTeam(quitTeam.UserGuid, quitTeam.TeamMemData);

        //更新队员面板，聊天区域
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamAllMembersInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamChatBtn);
        CEventManager.Instance.FireEvent(EEventType.Event_GoToCopySceneTeamChange);

        if (quitTeam.SelfLeave)
        {
            if (teamManager.TeamId < 0)
            {
                MessageTipManager.ShowTips(1015);
                ChatTool.AddTeamInfoChat(1016, player.BaseAttr.RoleName, player.GUID);

                //队伍破裂
                CEventManager.Instance.FireEvent(EEventType.Event_GotoTeamPlatform);
                // TakePersonBossId is called only on this path, and only a positive id triggers
                // the world boss request.
                int nPersonBossId = teamManager.TakePersonBossId();
                if (nPersonBossId > 0)
                {
                    GameManager.gameManager.PlayerDataPool.WorldBossData.RequestGotoWorldBoss(nPersonBossId);
                }
            }
            else
            {
                MessageTipManager.ShowTips(1016, name);
                ChatTool.AddTeamInfoChat(1016, name, charGuid);
            }
            //自动邀请处理
            teamManager.CheckTeamMessageTypeAll();
        }
        else
        {
            if (teamManager.TeamId < 0)
            {
                MessageTipManager.ShowTips(1017);
                ChatTool.AddTeamInfoChat(1018, player.BaseAttr.RoleName, player.GUID);
            }
            else
            {
                MessageTipManager.ShowTips(1018, name);
                ChatTool.AddTeamInfoChat(1018, name, charGuid);
            }
        }

        //自动匹配
        int autoMatchTargetId = GameManager.gameManager.TeamManager.GetTeamPlatformId();
        // The stored platform id is cleared before UI 125 opens in AutoMatch mode with that
        // target.
        if (autoMatchTargetId > 0)
        {
            GameManager.gameManager.TeamManager.ClearTeamPlatfromId();
            UIManager.ShowUI(125, TeamRootUILogic.AutoMatch, autoMatchTargetId);
        }
    }
}
