using Garrevex;

/// <summary>
/// 充值礼包领取返回（无字段）
/// </summary>
public class GC_RechargeGift_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RechargeGift_Ret vMsg = msg as GC_RechargeGift_Ret;
        if (vMsg == null)
        {
            return;
        }
        // RechargeGiftPanel rebuilds its tags and stages on this event.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFirstRecharge);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
