using Garrevex;

/// <summary>
/// 朱雀活动：排行中某队伍的成员
/// </summary>
public class GC_ZhuQueTeamInfoHandler
{
    public static void Execute(object msg)
    {
        GC_ZhuQueTeamInfo vMsg = msg as GC_ZhuQueTeamInfo;
        if (vMsg == null)
        {
            return;
        }
        // The rank window asked for this team and lists its members, the leader marked.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateZhuQueTeamInfo, vMsg.LeaderGuid, vMsg.TeamMemDataList);
    }
}
