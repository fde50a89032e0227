using Garrevex;

/// <summary>
/// The painting's missions were reset: replaces the whole painting data with the server's copy and refreshes the painting views and red point.
/// </summary>
public class GC_ClearPaintingMissHandler
{
    public static void Execute(object msg)
    {
        GC_ClearPaintingMiss packet = msg as GC_ClearPaintingMiss;
        if (packet == null)
        {
            return;
        }

        if (packet.ZhanJiaPaintingData == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ZhanJiaData.SysZhanJiaPaintingData(packet.ZhanJiaPaintingData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePaintBuyPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckPaintRedPoint);
    }
}
