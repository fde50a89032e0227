/*
 * Forwards the server's auto-match count reply unchanged as an event carrying the target id,
 * leader count and user count. No team state is touched here.
 */
using System;
using Garrevex;

/// <summary>
/// 获取自动匹配的队伍数量
/// </summary>
class GC_RequestTeamCountInfo_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_RequestTeamCountInfo_Ret retData = msg as GC_RequestTeamCountInfo_Ret;
        if (retData == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_GetAutoMatchTeamCount, retData.TargetId, retData.LeaderCount, retData.UserCount);
    }
}
