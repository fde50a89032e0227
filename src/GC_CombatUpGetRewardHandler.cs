/*
 * Handles a combat reward claim reply along three paths: a successful type 1 claim, any other
 * success, or a failure tip.
 */
using Garrevex;
using UnityEngine;

public class GC_CombatUpGetRewardHandler
{
    public static void Execute(object msg)
    {
        GC_CombatUpGetReward_Ret combatUpGetReward = msg as GC_CombatUpGetReward_Ret;

        if (combatUpGetReward == null)
        {
            return;
        }
        if (combatUpGetReward.type == 1 && combatUpGetReward.result == 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_NewWelcomeGetBtnUpdate);
            // Mission 10 is accepted only if it is not already done, and the CombatReward UI is
            // closed only when it is open.
            if (!GameManager.gameManager.MissionManager.IsMissionHaveDone(10))
            {
                GameManager.Instance.MissionManager.AcceptFirstMission(10);
                if (UIManager.GetUIByUIInfo(UIInfo.CombatReward))
                {
                    UIManager.CloseUI(UIInfo.CombatReward);
                 }
            }
            return;
        }
        if (combatUpGetReward.result == 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitCombatUpReward);
            return;
        }
        else
        {
            // Failures map to consecutive tip ids from 11711: result 3 gives 11711 + 3 - 1 =
            // 11713. A failed type 1 claim also ends here.
            MessageTipManager.ShowTips(11711 + combatUpGetReward.result - 1);
        }
    }
}
