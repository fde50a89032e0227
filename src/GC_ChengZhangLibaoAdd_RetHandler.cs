using Garrevex;

/// <summary>
/// The growth gift's extra reward was claimed: marks it taken (state 2) and refreshes its button.
/// </summary>
public class GC_ChengZhangLibaoAdd_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChengZhangLibaoAdd_Ret packet = msg as GC_ChengZhangLibaoAdd_Ret;
        if (packet == null)
        {
            return;
        }

        if (!packet.isTake)
        {
            return;
        }
        // 0: not reachable yet, 1: can be claimed, 2: claimed.
        GameManager.gameManager.PlayerDataPool.ChengZhangLiBaoExtraRewardState = 2;
        CEventManager.Instance.FireEvent(EEventType.Event_ChengZhangLiBaoExtraRewardUpdate);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
