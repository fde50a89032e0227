/*
 * Applies the server's answer to a team target change. Each field the message marks as specified
 * overwrites the matching TeamManager value, and unspecified fields keep their old values. A tip
 * appears only when the auto-match flag actually flips. Listed applicants are removed, and the
 * team info and shortcut panels are told to refresh.
 */
using System;
using Garrevex;

/// <summary>
/// 改变队伍目标结果返回
/// </summary>
class GC_ChangeTeamTarget_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_ChangeTeamTarget_Ret targetRet = msg as GC_ChangeTeamTarget_Ret;
        if (targetRet == null)
        {
            return;
        }

        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }

        if (targetRet.TargetIdSpecified)
        {
            teamManager.AutoMatchTargetId = targetRet.TargetId;
        }
        if (targetRet.MinLimitSpecified)
        {
            teamManager.MinLimit = targetRet.MinLimit;
        }
        if (targetRet.MaxLimitSpecified)
        {
            teamManager.MaxLimit = targetRet.MaxLimit;
        }
        if (targetRet.AutoMatchSpecified)
        {
            // Comparing before the assignment below is what limits the tip to a real change: 1049
            // when matching turns on, 1050 when it turns off.
            if (teamManager.AutoMatch != targetRet.AutoMatch)
            {
                if (targetRet.AutoMatch)
                {
                    MessageTipManager.ShowTips(1049);
                }
                else
                {
                    MessageTipManager.ShowTips(1050);
                }                
            }
            teamManager.AutoMatch = targetRet.AutoMatch;
        }

        //清除申请
        if (targetRet.ClearApplicent.Count > 0)
        {
            // An empty ClearApplicent list skips both the cleanup and the applicant marker event.
            teamManager.CleanUpNotMatchApplicant(targetRet.ClearApplicent);
        
            //消息栏标记
            CEventManager.Instance.FireEvent(EEventType.Event_AddApplicant);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamShortCut);
    }
}
