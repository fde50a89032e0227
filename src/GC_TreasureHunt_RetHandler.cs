/*
 * Stores a treasure hunt result in TreasureActivityData, then fires the all-red-point check and
 * the general activity UI update. After that, the message's Action field selects at most one extra
 * panel event.
 */
using Garrevex;

public class GC_TreasureHunt_RetHandler
{
    public static void Execute(object msg)
    {
        GC_TreasureHunt_Ret ret = msg as GC_TreasureHunt_Ret;
        if (ret == null)
            return;

        //处理数据
        GameManager.gameManager.PlayerDataPool.TreasureActivityData.AddData(ret.Data);

        //触发事件，UI界面变化
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTreasureActivityUI);
        // Action values 1, 2 and 3 each refresh one panel. Any other value fires nothing beyond
        // the two general events above.
        switch (ret.Action)
        {
            case 1:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateAllPeopleTreasurePanel);
                break;

            case 2:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateTimeLimitedTreasurePanel);
                break;

            case 3:
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateTreasureHunterPanel);
                break;
            default:
                break;
        }
    }
}
