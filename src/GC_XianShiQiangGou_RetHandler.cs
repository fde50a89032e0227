using Garrevex;

/// <summary>
/// 限时抢购：某一档的物品
/// </summary>
public class GC_XianShiQiangGou_RetHandler
{
    public static void Execute(object msg)
    {
        GC_XianShiQiangGou_Ret vMsg = msg as GC_XianShiQiangGou_Ret;
        if (vMsg == null)
        {
            return;
        }
        // Each gift row keeps only the reply whose Index is its own.
        CEventManager.Instance.FireEvent(EEventType.Event_XianShiQiangGouItem, vMsg.Index, vMsg.ItemIdList, vMsg.ItemCountList);
    }
}
