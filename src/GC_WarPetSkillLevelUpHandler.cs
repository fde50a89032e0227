using Garrevex;

/// <summary>
/// 战宠技能升级
/// </summary>
public class GC_WarPetSkillLevelUpHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetSkillLevelUp vMsg = msg as GC_WarPetSkillLevelUp;
        if (vMsg == null || vMsg.WarPetSkillData == null)
        {
            return;
        }
        // The skill entry of the same id on pet Guid (GetWarPetSkillData) is replaced.
        GameManager.gameManager.PlayerDataPool.WarPetData.UpdateWarPetSkill(vMsg.Guid, vMsg.WarPetSkillData);
        CEventManager.Instance.FireEvent(EEventType.Event_AddWarPet, true);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIWarPetSkillIcon);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
        GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
    }
}
