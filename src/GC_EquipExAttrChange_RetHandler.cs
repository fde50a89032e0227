using Garrevex;

/// <summary>
/// Reply to an extra-attribute transfer: on success both pieces come back with their new records,
/// which replace the held copies (worn or in the bag).
/// </summary>
public class GC_EquipExAttrChange_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipExAttrChange_Ret vMsg = msg as GC_EquipExAttrChange_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (!vMsg.Succ)
        {
            return;
        }

        UpdateHeldItem(vMsg.EquipStartItem);
        UpdateHeldItem(vMsg.EquipEndItem);
        CEventManager.Instance.FireEvent(EEventType.Event_EquipInfo, -1, -1);
        GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
    }

    private static void UpdateHeldItem(WELTATROEquipItem vItem)
    {
        if (vItem == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (playerData.EquipPack.GetItemByGuid(vItem.ItemGuid) != null)
        {
            playerData.EquipPack.AddItem(vItem);
        }
        else if (playerData.BackPack.GetItemByGuid(vItem.ItemGuid) != null)
        {
            playerData.BackPack.AddItem(vItem);
        }
    }
}
