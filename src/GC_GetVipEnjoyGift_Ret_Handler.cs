using Garrevex;

/// <summary>
/// Reply to CG_GetVipEnjoyGift: the claim went through (the claimed flags arrive as mission data).
/// The VIP gift rows and the VIP tab red dots redraw.
/// </summary>
public class GC_GetVipEnjoyGift_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_GetVipEnjoyGift vMsg = msg as GC_GetVipEnjoyGift;
        if (vMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateEnjoyGiftInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_NewVIPRedPointUpdate);
    }
}
