/*
 * Replaces the worn-equipment pack with the full list from the server, then signals the equipment
 * views to redraw and checks the equipment red point again.
 */
using Garrevex;

/// <summary>
/// The full list of worn equipment; it replaces the equip pack.
/// </summary>
public class GC_Equiped_EquipHandler
{
    public static void Execute(object msg)
    {
        GC_Equiped_Equip vMsg = msg as GC_Equiped_Equip;
        if (vMsg == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // Clearing first drops any pieces that are missing from the new list, and a null list
        // leaves the pack empty.
        playerData.EquipPack.ClearItem();
        if (vMsg.m_lstEquip != null)
        {
            playerData.EquipPack.AddItem(vMsg.m_lstEquip);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_EquipListUpdate, false);
        CEventManager.Instance.FireEvent(EEventType.Event_EquipInfo, -1, -1);
        GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
    }
}
