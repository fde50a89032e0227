using Garrevex;

/// <summary>
/// 充值消费活动领奖返回
/// </summary>
public class GC_RechargeAndConsumeActivity_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RechargeAndConsumeActivity_Ret vMsg = msg as GC_RechargeAndConsumeActivity_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The tier states live in mission data that the server has already pushed; the open
        // panel (single or merged) rebuilds its rows from them.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRechargeAndConsumePanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
