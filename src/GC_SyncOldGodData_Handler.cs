/*
 * Refills GuShenData from a full old-god sync, rechecks its red point, then fires the diamond bag,
 * point and tab red point events; a message with no OldGodData is ignored.
 */
using Garrevex;

/// <summary>
/// 古神数据整体同步
/// </summary>
class GC_SyncOldGodData_Handler
{
    public static void Execute(object msg)
    {
        GC_SyncOldGodData vMsg = msg as GC_SyncOldGodData;
        if (vMsg == null || vMsg.OldGodData == null)
        {
            return;
        }
        // Filled before the red point check and the events, which read this data.
        GameManager.gameManager.PlayerDataPool.GuShenData.FillGuShenData(vMsg.OldGodData);
        GameManager.gameManager.UpAndRedPointManager.CheckGuShenRedPoint();
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondBagUpdate);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuShenTabRedPoint);
    }
}
