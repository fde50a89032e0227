using Garrevex;

/// <summary>
/// Reply to CG_GetVipDailyGift: the claim went through (the claimed flags arrive as mission data).
/// The VIP gift rows and the VIP tab red dots redraw.
/// </summary>
public class GC_GetVipDailyGift_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_GetVipDailyGift vMsg = msg as GC_GetVipDailyGift;
        if (vMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateDailyGiftInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_NewVIPRedPointUpdate);
    }
}
