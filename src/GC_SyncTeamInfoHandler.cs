/*
 * Rebuilds TeamManager from a full team sync: it is cleared, the match target, level limits and
 * match flag are set, the team ship fields get defaults when absent, and members and applicants
 * are added only when a team id is given; three UI events follow.
 */
using Games.LogicObj;
using Garrevex;

/// <summary>
/// 队伍信息整体同步（成员、申请者、目标、战旗）
/// </summary>
class GC_SyncTeamInfoHandler
{
    public static void Execute(object msg)
    {
        GC_SyncTeamInfo packet = msg as GC_SyncTeamInfo;
        if (packet == null)
        {
            return;
        }
        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }
        // The whole team is replaced, so nothing of the old one is kept.
        teamManager.CleanUp();
        teamManager.AutoMatchTargetId = packet.TargetId;
        teamManager.MinLimit = packet.MinLimit;
        teamManager.MaxLimit = packet.MaxLimit;
        teamManager.AutoMatch = packet.IsAutoMatch;
        // -1 stands for no ship when the id is not sent.
        teamManager.TeamShipId = packet.TeamShipIdSpecified ? packet.TeamShipId : -1;
        // False unless the flag is both sent and true.
        teamManager.InTeamShip = packet.IsInTeamShipSpecified && packet.IsInTeamShip;
        // A team id of 0 or less leaves the manager with no team, holding only the match settings.
        if (packet.TeamId > 0)
        {
            teamManager.OnJoinTeam(packet.TeamId, packet.TeamLeader, packet.TeamMemberList);
            for (int i = 0; i < packet.ApplicantList.Count; i++)
            {
                teamManager.AddApplicant(packet.ApplicantList[i]);
            }
        }
        // These fire even without a team, so listeners also learn of the cleared state.
        CEventManager.Instance.FireEvent(EEventType.Event_AddApplicant);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
    }
}
