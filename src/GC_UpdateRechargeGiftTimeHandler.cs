using Garrevex;

/// <summary>
/// 充值礼包计时起点更新
/// </summary>
public class GC_UpdateRechargeGiftTimeHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateRechargeGiftTime vMsg = msg as GC_UpdateRechargeGiftTime;
        if (vMsg == null)
        {
            return;
        }
        // Milliseconds on the server clock; the VIP panel counts 7 days from it.
        GameManager.gameManager.PlayerDataPool.RechargeGiftTime = vMsg.Time;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFirstRecharge);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
