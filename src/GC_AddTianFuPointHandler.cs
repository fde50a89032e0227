using Garrevex;

/// <summary>
/// Talent points were gained: stores the unspent talent points (the message carries the new total, like the other Add messages that carry a current value) and refreshes the talent red points.
/// </summary>
public class GC_AddTianFuPointHandler
{
    public static void Execute(object msg)
    {
        GC_AddTianFuPoint packet = msg as GC_AddTianFuPoint;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.TianFuData.SetUnusePoint(packet.Point);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTianFu);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
