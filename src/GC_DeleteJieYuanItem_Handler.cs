using Garrevex;

/// <summary>
/// Removes jie yuan items from the jie yuan bag (the bag views refresh from the data's own event) and refreshes the jie yuan red points.
/// </summary>
public class GC_DeleteJieYuanItem_Handler
{
    public static void Execute(object msg)
    {
        GC_DeleteJieYuanItem packet = msg as GC_DeleteJieYuanItem;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.JieYuanData.DeleteJieYuanUnit(packet.ItemGuid);
        GameManager.gameManager.UpAndRedPointManager.CheckJieYuanRedPoint();
    }
}
