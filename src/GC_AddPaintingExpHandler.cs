using Garrevex;

/// <summary>
/// Stores the battle-armour painting's experience (the message carries the new total) and refreshes the painting's buy panel and red point.
/// </summary>
public class GC_AddPaintingExpHandler
{
    public static void Execute(object msg)
    {
        GC_AddPaintingExp packet = msg as GC_AddPaintingExp;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.ZhanJiaData.SetPaintingExp(packet.PaintingExp);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePaintBuyPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckPaintRedPoint);
    }
}
