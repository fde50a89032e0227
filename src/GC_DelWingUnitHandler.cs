using Garrevex;

/// <summary>
/// A wing (e.g. a timed one that expired) was removed: drops it from the wing data and lets the wing panel redraw.
/// </summary>
public class GC_DelWingUnitHandler
{
    public static void Execute(object msg)
    {
        GC_DelWingUnit packet = msg as GC_DelWingUnit;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.WingData.DelWingUnit(packet.WingId);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateWingChange, packet.WingId);
    }
}
