using Garrevex;

/// <summary>
/// 战宠装备强化/升星返回
/// </summary>
public class GC_StrengthenLevelUpHandler
{
    public static void Execute(object msg)
    {
        GC_StrengthenLevelUp vMsg = msg as GC_StrengthenLevelUp;
        if (vMsg == null || !vMsg.EquipDataSpecified)
        {
            return;
        }
        WarPetData warPetData = GameManager.gameManager.PlayerDataPool.WarPetData;
        // The equipment sits on the pet WarPetGuid, or in the gear bag when the pet guid is absent.
        warPetData.UpdateEquipData(vMsg.WarPetGuidSpecified ? vMsg.WarPetGuid : -1, vMsg.EquipData);
        if (vMsg.warPetEquipExpSpecified)
        {
            warPetData.WarPetEquipExp = vMsg.warPetEquipExp;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
        GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
    }
}
