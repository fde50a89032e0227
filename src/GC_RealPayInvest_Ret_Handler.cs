using Garrevex;

/// <summary>
/// 真实充值投资：数据更新后按操作类型通知投资面板
/// </summary>
public class GC_RealPayInvest_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_RealPayInvest_Ret vMsg = msg as GC_RealPayInvest_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.UpdateRealPayInvestData(vMsg);
        // OptType 3 is the daily claim that RealPayInvestGiftItem sends; every other answer comes
        // from the purchase and rebuilds the whole panel.
        if (vMsg.OptType == 3)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealPayInvestByGet);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealPayInvestByBuy);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
