using Garrevex;

/// <summary>
/// Runes were fed into another rune: the consumed runes leave the rune bag and the resulting rune
/// takes its new id, level and tier wherever it is (worn slot or bag; a new rune goes to the bag).
/// The compose panel shows the experience gained and the rune red points refresh.
/// </summary>
public class GC_ComposeRuneHandler
{
    public static void Execute(object msg)
    {
        GC_ComposeRune packet = msg as GC_ComposeRune;
        if (packet == null)
        {
            return;
        }

        RuneData runeData = GameManager.gameManager.PlayerDataPool.RuneData;
        runeData.RemoveRuneUnit(packet.RemoveList);

        WELTATRORuneDataUnit result = packet.RuneUnit;
        if (result != null)
        {
            WELTATRORuneDataUnit unit = runeData.GetRuneUnitInEquipedRuneList(result.Guid);
            if (unit == null)
            {
                unit = runeData.GetRuneUnitInBagByGuid(result.Guid);
            }
            if (unit == null)
            {
                runeData.RuneDataBag.Add(result);
            }
            else
            {
                unit.Id = result.Id;
                unit.Level = result.Level;
                unit.Jie = result.Jie;
            }
        }

        CEventManager.Instance.FireEvent<int>(EEventType.Event_RuneCompose, packet.Exp);
        CEventManager.Instance.FireEvent(EEventType.Event_RuneUpdateRedPoint);
    }
}
