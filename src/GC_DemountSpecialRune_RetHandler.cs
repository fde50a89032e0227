using Garrevex;

/// <summary>
/// A special rune (slot type 1 or 2) was taken off: it goes back to the rune bag, its slot redraws and the rune red points refresh.
/// </summary>
public class GC_DemountSpecialRune_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DemountSpecialRune_Ret packet = msg as GC_DemountSpecialRune_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.RuneData.DemountSpecial(packet.Type);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_SpecialRuneChange, packet.Type);
        CEventManager.Instance.FireEvent(EEventType.Event_RuneUpdateRedPoint);
    }
}
