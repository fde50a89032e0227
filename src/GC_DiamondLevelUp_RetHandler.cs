using Garrevex;

/// <summary>
/// A socketed gem was levelled up: the inlay data stores the new gem id in its slot and the level-up panel shows the result; the equipment red points refresh.
/// </summary>
public class GC_DiamondLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DiamondLevelUp_Ret packet = msg as GC_DiamondLevelUp_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.InlayData.DiamondLevelUp(packet);
        if (GameManager.gameManager.UpAndRedPointManager != null)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
        }
    }
}
