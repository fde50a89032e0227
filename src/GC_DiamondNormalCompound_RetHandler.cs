/*
 * Passes a normal gem compound reply to InlayData.NormalCompound, which does all the work.
 */
using Garrevex;

internal class GC_DiamondNormalCompound_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DiamondNormalCompound_Ret ret = msg as GC_DiamondNormalCompound_Ret;
        if (ret == null) return;
        GameManager.gameManager.PlayerDataPool.InlayData.NormalCompound(ret);
    }
}
