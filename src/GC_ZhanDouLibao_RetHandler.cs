/*
 * Replaces the ZhanDouLiBao claim state list in PlayerData with the reply's rewardStatus, then
 * fires Event_CheckAllRedPoint.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 战斗礼包各档领取状态
/// </summary>
public class GC_ZhanDouLibao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ZhanDouLibao_Ret vMsg = msg as GC_ZhanDouLibao_Ret;
        if (vMsg == null)
        {
            return;
        }
        List<int> rewardStatus = GameManager.gameManager.PlayerDataPool.ZhanDouLiBaoStateList;
        // Cleared and refilled in place, so code holding this list sees the new states.
        rewardStatus.Clear();
        rewardStatus.AddRange(vMsg.rewardStatus);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
