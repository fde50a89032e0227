using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 器灵寻宝奖励列表: the list replaces JiLingData.TreasureRewardList (as at login), and the ji-ling
/// red points refresh.
/// </summary>
public class GC_JiLingSendTreasureRewardList_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingSendTreasureRewardList vMsg = msg as GC_JiLingSendTreasureRewardList;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.JiLingData.TreasureRewardList = new List<int>(vMsg.TreasureRewardList1);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
