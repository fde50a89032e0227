using Garrevex;

/// <summary>
/// 战宠学习天赋：带回该宠物的天赋与技能
/// </summary>
public class GC_WarPetTalentLearnHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetTalentLearn vMsg = msg as GC_WarPetTalentLearn;
        if (vMsg == null)
        {
            return;
        }
        // A talent may bring skills with it, so both lists of pet Guid are replaced.
        GameManager.gameManager.PlayerDataPool.WarPetData.SetWarPetTalentAndSkill(vMsg.Guid, vMsg.WarPetTalentData, vMsg.WarPetSkillData);
        CEventManager.Instance.FireEvent(EEventType.Event_AddWarPet, true);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIWarPetSkillIcon);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
        GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
    }
}
