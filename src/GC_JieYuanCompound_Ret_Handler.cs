using Garrevex;

/// <summary>
/// The materials in GuidList left the bag and the compounded Item came in.
/// </summary>
public class GC_JieYuanCompound_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_JieYuanCompound_Ret vMsg = msg as GC_JieYuanCompound_Ret;
        if (vMsg == null)
        {
            return;
        }

        JieYuanData jieYuanData = GameManager.gameManager.PlayerDataPool.JieYuanData;
        if (vMsg.GuidList != null && vMsg.GuidList.Count > 0)
        {
            jieYuanData.DeleteJieYuanUnit(vMsg.GuidList);
        }
        if (vMsg.Item != null)
        {
            // AddJieYuanItem fires Event_UpdateJieYuanBagList for the bag views.
            jieYuanData.AddJieYuanItem(vMsg.Item);
        }
        GameManager.gameManager.UpAndRedPointManager.CheckJieYuanRedPoint();
    }
}
