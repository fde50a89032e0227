/*
 * Applies a gem removal reply to InlayData, then refreshes the inlay list for ret.equipPoint and
 * fires the diamond red-point event, in that order.
 */
using Garrevex;

internal class GC_DiamondTakeOff_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DiamondTakeOff_Ret ret = msg as GC_DiamondTakeOff_Ret;
        if (ret == null) return;
        GameManager.gameManager.PlayerDataPool.InlayData.TakeOff(ret);
        // 更新可镶嵌表
        InlayData plm = GameManager.gameManager.PlayerDataPool.InlayData;
        plm.GetCuiLianList(ret.equipPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondRedPoint);
    }
}
