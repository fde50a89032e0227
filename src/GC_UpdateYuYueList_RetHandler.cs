using Garrevex;

/// <summary>
/// 婚礼预约列表
/// </summary>
public class GC_UpdateYuYueList_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateYuYueList_Ret vMsg = msg as GC_UpdateYuYueList_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The booked weddings; the booking panel (MarryYuYue) lists them.
        GameManager.gameManager.PlayerDataPool.MarryYuYueList.Clear();
        GameManager.gameManager.PlayerDataPool.MarryYuYueList.AddRange(vMsg.vInfo);
        if (MarryYuYuePanel.Instance != null)
        {
            MarryYuYuePanel.Instance.UpdateYuYueList();
        }
    }
}
