/*
 * Applies a gem inlay reply to InlayData, refreshes the inlay list for the affected equip point
 * after the inlay is applied, then fires the diamond red-point event.
 */
using Garrevex;

internal class GC_DiamondInlay_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DiamondInlay_Ret ret = msg as GC_DiamondInlay_Ret;
        if (ret == null) return;
        GameManager.gameManager.PlayerDataPool.InlayData.Inlay(ret);
        // 更新可镶嵌表
        InlayData plm = GameManager.gameManager.PlayerDataPool.InlayData;
        plm.GetCuiLianList(ret.equipPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_DiamondRedPoint);
    }
}
