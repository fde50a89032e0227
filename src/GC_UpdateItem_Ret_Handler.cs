using Garrevex;

/// <summary>
/// 装备数据更新返回
/// </summary>
public class GC_UpdateItem_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_UpdateItem_Ret vMsg = msg as GC_UpdateItem_Ret;
        if (vMsg == null || !vMsg.EquipSpecified)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // Only the container that already holds the guid (worn set or bag) is changed.
        playerData.EquipPack.UpdateItem(vMsg.Equip);
        playerData.BackPack.UpdateItem(vMsg.Equip);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipRed);
    }
}
