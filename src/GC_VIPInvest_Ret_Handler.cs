using Garrevex;

/// <summary>
/// 作战投入（VIP投资）：数据更新后按操作类型通知面板
/// </summary>
public class GC_VIPInvest_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_VIPInvest_Ret vMsg = msg as GC_VIPInvest_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.UpdateVIPInvestData(vMsg);
        // OptType 1 is the daily claim that VIPInvestGiftItem sends; the purchase (0) and the
        // rest rebuild the whole panel.
        if (vMsg.OptType == 1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateVIPInvestByGet);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateVIPInvestByBuy);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
