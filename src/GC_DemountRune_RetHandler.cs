using Garrevex;

/// <summary>
/// A rune was taken off: the rune data moves it from its slot back to the rune bag (the rune panel redraws that slot from the data's event) and the rune red points refresh.
/// </summary>
public class GC_DemountRune_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DemountRune_Ret packet = msg as GC_DemountRune_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.RuneData.DemountRune(packet.Pos);
        CEventManager.Instance.FireEvent(EEventType.Event_RuneUpdateRedPoint);
    }
}
