/*
 * Refreshes panel state after a successful reply; any nonzero RetType does nothing. Type 1 updates
 * the panel for the returned index, any other type refreshes the tag, and both then run the same
 * two red point checks.
 */
using Garrevex;

public class GC_ShenQiRenZhu_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShenQiRenZhu_Ret vMsg = msg as GC_ShenQiRenZhu_Ret;
        if (vMsg == null)
        {
            return;
        }
        if (vMsg.Type == 1)
        {
            if (vMsg.RetType == 0)
            {
                // The index is passed only for type 1 replies.
                CEventManager.Instance.FireEvent(EEventType.Event_ShenQiRenZhuPanel, vMsg.Index);
                CEventManager.Instance.FireEvent(EEventType.Event_ShenQiRenZhuTagRedPoint);
                CEventManager.Instance.FireEvent(EEventType.EventCheckFuLiRedPoint);
            }
        }
        else
        {
            if (vMsg.RetType == 0)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShenQiRenZhuTag);
                CEventManager.Instance.FireEvent(EEventType.Event_ShenQiRenZhuTagRedPoint);
                CEventManager.Instance.FireEvent(EEventType.EventCheckFuLiRedPoint);
            }
        }
    }
}
