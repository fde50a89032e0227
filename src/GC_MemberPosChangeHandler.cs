/*
 * Handles a member position change by passing the user guid and new position to TeamManager. It
 * then fires the full member panel and shortcut refresh events.
 */
using System;
using Garrevex;
using Games.LogicObj;

/// <summary>
/// 队员位置改变
/// </summary>
class GC_MemberPosChangeHandler
{
    public static void Execute(Object msg)
    {
        GC_MemberPosChange posChange = msg as GC_MemberPosChange;
        if (posChange == null)
        {
            return;
        }

        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }

        teamManager.MemberPosChange(posChange.UserGuid, posChange.Position);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamAllMembersInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
    }
}
