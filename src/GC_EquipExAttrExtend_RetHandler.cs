using Garrevex;

/// <summary>
/// Reply to extending the equipment's extra attributes: on success the piece's new record comes
/// with the item update, so the equipment views and the equipment red point refresh.
/// </summary>
public class GC_EquipExAttrExtend_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipExAttrExtend_Ret vMsg = msg as GC_EquipExAttrExtend_Ret;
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
