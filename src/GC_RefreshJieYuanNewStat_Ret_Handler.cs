using Garrevex;

/// <summary>
/// 结缘新物品标记清除返回（无字段）
/// </summary>
public class GC_RefreshJieYuanNewStat_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_RefreshJieYuanNewStat_Ret vMsg = msg as GC_RefreshJieYuanNewStat_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The server has cleared every IsNew flag; the client copy follows and the bag redraws.
        GameManager.gameManager.PlayerDataPool.JieYuanData.RefreshNewState();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanBagList);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
