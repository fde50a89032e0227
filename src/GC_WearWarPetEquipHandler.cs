using Garrevex;

/// <summary>
/// 战宠穿戴装备返回
/// </summary>
public class GC_WearWarPetEquipHandler
{
    public static void Execute(object msg)
    {
        GC_WearWarPetEquip vMsg = msg as GC_WearWarPetEquip;
        if (vMsg == null || !vMsg.WarPetGuidSpecified || !vMsg.EquipGuidSpecified)
        {
            return;
        }
        // The piece moves from BagEquipList onto the pet's EquipedList; a piece of the same
        // component already worn goes back to the bag.
        GameManager.gameManager.PlayerDataPool.WarPetData.WearWarPetEquip(vMsg.WarPetGuid, vMsg.EquipGuid);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseWarPetEquipBagUI);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
        GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
    }
}
