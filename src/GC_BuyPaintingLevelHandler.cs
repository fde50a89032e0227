using Garrevex;

/// <summary>
/// A painting level was bought: stores the new level and refreshes the painting's buy panel, rewards and red point.
/// </summary>
public class GC_BuyPaintingLevelHandler
{
    public static void Execute(object msg)
    {
        GC_BuyPaintingLevel packet = msg as GC_BuyPaintingLevel;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.ZhanJiaData.SetPaintingLevel(packet.Level);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePaintBuyPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckPaintRedPoint);
    }
}
