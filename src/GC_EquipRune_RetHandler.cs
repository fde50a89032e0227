using Garrevex;

/// <summary>
/// The bag rune Guid went into slot Pos (swapping with the rune that was there); RuneSetUILogic
/// redraws the slot on Event_RuneEquip.
/// </summary>
public class GC_EquipRune_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipRune_Ret vMsg = msg as GC_EquipRune_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.RuneData.EquipRuneUnit(vMsg.Guid, vMsg.Pos);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_RuneEquip, vMsg.Pos);
        GameManager.gameManager.UpAndRedPointManager.CheckShenWen();
    }
}
