/*
 * Handles a become-leader notice. TeamManager shows the become-leader board for the message. If
 * the user guid belongs to a current member, a team chat line with that member's name is added; an
 * unknown guid gets the board but no chat line.
 */
using System;
using Garrevex;

/// <summary>
/// 成为队长通知
/// </summary>
class GC_UserBecomeLeaderHandler
{
    public static void Execute(Object msg)
    {
        GC_UserBecomeLeader becomeLeader = msg as GC_UserBecomeLeader;
        if (becomeLeader == null)
        {
            return;
        }

        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }

        teamManager.ShowBecomeLeaderBoard(becomeLeader);

        //聊天
        TeamMemberUnit leader = teamManager.GetMemberByGuid(becomeLeader.UserGuid);
        if (leader != null)
        {
            ChatTool.AddTeamInfoChat(1079, leader.Name, leader.CharGuid);
        }
    }
}
