using Garrevex;

/// <summary>
/// 卸下结缘返回
/// </summary>
public class GC_UnEquipJieYuan_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_UnEquipJieYuan_Ret vMsg = msg as GC_UnEquipJieYuan_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The piece moves from the equipped list back to the bag and the suit groups are rebuilt.
        GameManager.gameManager.PlayerDataPool.JieYuanData.RefreshUnEquip(vMsg.Guid);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanBagList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
