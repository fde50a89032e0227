/*
 * Stores the current head and chat accessory ids and the owned list in PeiShiData, then raises its
 * head and chat update events and the panel init event.
 */
using Garrevex;

/// <summary>
/// 配饰（头像框、聊天框）数据同步
/// </summary>
public class GC_SyncPeiShiData_Handler
{
    public static void Execute(object msg)
    {
        GC_SyncPeiShiData vMsg = msg as GC_SyncPeiShiData;
        if (vMsg == null)
        {
            return;
        }
        PeiShiDatacs peiShiData = GameManager.gameManager.PlayerDataPool.PeiShiData;
        // Filled first so the update events below see the new ids.
        peiShiData.FillPeiShiData(vMsg.CurHeadPeiShiId, vMsg.CurChatPeiShiId, vMsg.PeiShiList);
        peiShiData.OnHeadUpdateEvent();
        peiShiData.OnChatUpdateEvent();
        CEventManager.Instance.FireEvent(EEventType.Event_InitPeiShiPanel);
    }
}
