using Garrevex;

/// <summary>
/// Reply to hand-making a piece of equipment (EquipId): on success the new piece (EquipGuid) is
/// shown as an item got, and the equipment views and red point refresh; the piece itself comes
/// with the bag update.
/// </summary>
public class GC_EquipHandMade_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipHandMade_Ret vMsg = msg as GC_EquipHandMade_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_EquipHandMade_Ret: " + vMsg.Result);
            return;
        }
        MessageTipManager.ShowItemTips(vMsg.EquipId, 1);
        CEventManager.Instance.FireEvent(EEventType.Event_EquipInfo, -1, -1);
        GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
    }
}
