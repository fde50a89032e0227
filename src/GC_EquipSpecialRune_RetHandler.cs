using Garrevex;

/// <summary>
/// The bag rune Guid went into special slot Type (1 or 2); RuneSetUILogic redraws it on
/// Event_SpecialRuneChange.
/// </summary>
public class GC_EquipSpecialRune_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipSpecialRune_Ret vMsg = msg as GC_EquipSpecialRune_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.RuneData.EquipSpecialRune(vMsg.Guid, vMsg.Type);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_SpecialRuneChange, vMsg.Type);
        GameManager.gameManager.UpAndRedPointManager.CheckShenWen();
    }
}
