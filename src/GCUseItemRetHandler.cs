using Garrevex;

/// <summary>
/// Server reply to CG_USE_ITEM (item guid, count, outcome). The count change itself comes with
/// the bag's update messages; a successful use tells the bag views that an item changed.
/// </summary>
public class GCUseItemRetHandler
{
    public static void Execute(object msg)
    {
        GC_USE_ITEM_RET vMsg = msg as GC_USE_ITEM_RET;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Resoult != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBackPackItem);
    }
}
