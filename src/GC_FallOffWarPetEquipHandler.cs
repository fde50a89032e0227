using Garrevex;

/// <summary>
/// 战宠卸下装备返回: the piece (EquipGuid) moves from the pet's EquipedList back to BagEquipList,
/// and the war pet red points refresh.
/// </summary>
public class GC_FallOffWarPetEquipHandler
{
    public static void Execute(object msg)
    {
        GC_FallOffWarPetEquip vMsg = msg as GC_FallOffWarPetEquip;
        if (vMsg == null || !vMsg.WarPetGuidSpecified || !vMsg.EquipGuidSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.FallOffWarPetEquip(vMsg.WarPetGuid, vMsg.EquipGuid);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
        GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
    }
}
