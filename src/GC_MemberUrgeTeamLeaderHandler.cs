using Garrevex;

/// <summary>
/// A team member urged the leader to start; the member's guid is kept on the team manager for the
/// leader's team panel.
/// </summary>
public class GC_MemberUrgeTeamLeaderHandler
{
    public static void Execute(object msg)
    {
        GC_MemberUrgeTeamLeader vMsg = msg as GC_MemberUrgeTeamLeader;
        if (vMsg == null)
        {
            return;
        }
        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null || teamManager.GetMemberByGuid(vMsg.MemberGuid) == null)
        {
            return;
        }
        teamManager.UrgeMemberGuid = vMsg.MemberGuid;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
    }
}
