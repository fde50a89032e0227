using Garrevex;

/// <summary>
/// Stores the growth gift's per-tier reward states and refreshes the growth gift panel and red points.
/// </summary>
public class GC_ChengZhanLibao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChengZhanLibao_Ret packet = msg as GC_ChengZhanLibao_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoStateList = packet.rewardStatus;
        CEventManager.Instance.FireEvent(EEventType.Event_ChengZhangLiBaoUpdate);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
