using Garrevex;

/// <summary>
/// Reply to saving one of the sophistication lists (ListNameNum) onto the equipment: on success
/// the piece's new record comes with the item update, so the equipment views and the equipment
/// red point refresh.
/// </summary>
public class GC_EquipExAttrSopSave_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipExAttrSopSave_Ret vMsg = msg as GC_EquipExAttrSopSave_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (!vMsg.Succ)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_EquipInfo, -1, -1);
        GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
    }
}
