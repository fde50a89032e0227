using Garrevex;

/// <summary>
/// Runes were decomposed: removes them from the rune bag and refreshes the rune experience and shard labels and the rune red points.
/// </summary>
public class GC_DecomposeRune_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DecomposeRune_Ret packet = msg as GC_DecomposeRune_Ret;
        if (packet == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.RuneData.RemoveRuneUnit(packet.RuneList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRuneExpAndSpar);
        CEventManager.Instance.FireEvent(EEventType.Event_RuneUpdateRedPoint);
    }
}
