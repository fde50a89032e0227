/*
 * Handles a leader change. TeamManager takes the new leader guid and member list first, so the
 * check below reads the updated GuidTeamLeader. If the main player becomes leader, it gets its own
 * tip and a chat line with its own name. Otherwise the new leader is looked up to name it in the
 * tip and chat, and a BecomeLeader message check runs. Member panels and the shortcut refresh in
 * both cases.
 */
using System;
using Garrevex;
using Games.LogicObj;

/// <summary>
/// 队长改变
/// </summary>
class GC_LeaderChangeHandler
{
    public static void Execute(Object msg)
    {
        GC_LeaderChange leaderChange = msg as GC_LeaderChange;
        if (leaderChange == null)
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

        teamManager.ChangeLeader(leaderChange.LeaderGuid, leaderChange.MemberList);

        if (player.GUID == teamManager.GuidTeamLeader)
        {
            MessageTipManager.ShowTips(1023);
            ChatTool.AddTeamInfoChat(1022, player.BaseAttr.RoleName, player.GUID);
        }
        else 
        {
            //新队长角色提示
            TeamMemberUnit member = teamManager.GetMemberByGuid(teamManager.GuidTeamLeader);
            // If the leader is not found among the members, the tip and chat use an empty name and
            // guid -1.
            string name = "";
            long charGuid = -1;
            if (member != null)
            {
                name = member.Name;
                charGuid = member.CharGuid;
            }
            MessageTipManager.ShowTips(1022, name);
            ChatTool.AddTeamInfoChat(1022, name, charGuid);
            teamManager.CheckTeamMessageType(TeamManager.TeamMessageType.BecomeLeader);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamAllMembersInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
    }
}
