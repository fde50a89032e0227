using Garrevex;

/// <summary>
/// 解锁一套快速换装（装备套）并设为当前套
/// </summary>
public class GC_UnLockEquipPos_Ret_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UnLockEquipPos_Ret packet = msg as GC_UnLockEquipPos_Ret;
        if (packet == null)
        {
            return;
        }
        // The equip-set twin of GC_UnLockFavEquipPos_Ret: the slot is stored as unlocked and
        // becomes the current set.
        SuitEquipData suitEquipData = GameManager.gameManager.PlayerDataPool.SuitEquipData;
        suitEquipData.AddEquipSuitEquipData(packet.Index, packet.IsActive);
        suitEquipData.CurrentEquipIndex = packet.Index;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickChangeEquip);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateUnlockQuickChangeEquip);
    }
}
