using Garrevex;

/// <summary>
/// 单件装备数据更新（强化、洗炼等之后）
/// </summary>
public class GC_UpdateEquipHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateEquip vMsg = msg as GC_UpdateEquip;
        if (vMsg == null || !vMsg.EquipItemSpecified)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // The piece is either worn or in the bag; UpdateItem changes only the container that
        // already holds its guid.
        playerData.EquipPack.UpdateItem(vMsg.EquipItem);
        playerData.BackPack.UpdateItem(vMsg.EquipItem);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipRed);
    }
}
