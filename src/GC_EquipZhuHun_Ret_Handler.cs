using Garrevex;

/// <summary>
/// The item record of the equipment that was soul-cast; it replaces the held copy (worn or in the bag).
/// </summary>
public class GC_EquipZhuHun_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_EquipZhuHun_Ret vMsg = msg as GC_EquipZhuHun_Ret;
        if (vMsg == null || vMsg.EquipItem == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (playerData.EquipPack.GetItemByGuid(vMsg.EquipItem.ItemGuid) != null)
        {
            playerData.EquipPack.AddItem(vMsg.EquipItem);
        }
        else if (playerData.BackPack.GetItemByGuid(vMsg.EquipItem.ItemGuid) != null)
        {
            playerData.BackPack.AddItem(vMsg.EquipItem);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_EquipZhuHun);
        GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
    }
}
