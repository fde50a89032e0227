/*
 * Forwards the team list reply as an event with the target id and team data, leaving all handling
 * to listeners. A message of another type is ignored.
 */
using System;
using Garrevex;

/// <summary>
/// 获取队伍列表返回
/// </summary>
class GC_RequestTeamPlatformData_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_RequestTeamPlatformData_Ret retData = msg as GC_RequestTeamPlatformData_Ret;
        if (retData == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_GetTeamInfoList, retData.TargetId, retData.TeamData);
    }
}
