using Garrevex;

/// <summary>
/// The gear set switch asked by QuickChangeEquipPanel went through: Index is now the current set.
/// </summary>
public class GC_QuickChangeEquip_Ret_RetHandler
{
    public static void Execute(object msg)
    {
        GC_QuickChangeEquip_Ret vMsg = msg as GC_QuickChangeEquip_Ret;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.SuitEquipData.CurrentEquipIndex = vMsg.Index;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeEquip);
    }
}
