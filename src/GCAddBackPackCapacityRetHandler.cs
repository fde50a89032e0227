using Garrevex;

/// <summary>
/// Stores the bag and warehouse slot counts after an unlock (the message carries the unlocked
/// totals, not the increase) and tells the bag views that the size changed.
/// </summary>
public class GCAddBackPackCapacityRetHandler
{
    public static void Execute(object msg)
    {
        GC_Add_BackPack_Capacity_Ret packet = msg as GC_Add_BackPack_Capacity_Ret;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (packet.YBUnlockedSpecified)
        {
            playerData.BagSizeYBUnlock = packet.YBUnlocked;
        }
        if (packet.WarehouseSizeUnlockedSpecified)
        {
            playerData.WarehouseSizeUnLocked = packet.WarehouseSizeUnlocked;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBagSize);
    }
}
