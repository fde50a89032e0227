/*
 * Passes a quick gem compound reply to InlayData.QuickCompound, which does all the work.
 */
using Garrevex;

internal class GC_DiamondQuickCompound_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DiamondQuickCompound_Ret ret = msg as GC_DiamondQuickCompound_Ret;
        if (ret == null) return;
        GameManager.gameManager.PlayerDataPool.InlayData.QuickCompound(ret);
    }
}
