/*
 * Passes the LingGang XuLing block to LingGangData's sync, then fires the level-up event and the
 * all-red-point check; a message without the block changes nothing.
 */
using Garrevex;

/// <summary>
/// 灵纲蓄灵数据同步
/// </summary>
public class GC_SyncLingGangXuLingData_Handler
{
    public static void Execute(object msg)
    {
        GC_SyncLingGangXuLingData vMsg = msg as GC_SyncLingGangXuLingData;
        if (vMsg == null || !vMsg.LingGangXuLingSpecified)
        {
            return;
        }
        // Same entry point as the login data's LingGangXuLingData.
        GameManager.gameManager.PlayerDataPool.LingGangData.SyncLGXuLingData(vMsg.LingGangXuLing);
        // Both events fire after the data is stored, so their handlers read the new values.
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangXLingLvUp);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
