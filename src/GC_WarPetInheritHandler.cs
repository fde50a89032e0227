/*
 * Writes the talent and skill lists for both pets of an inherit reply, own then other, and fires
 * the pet-list, skill-icon and tab red-point events.
 */
using Garrevex;

/// <summary>
/// 战宠传承：双方天赋与技能互换后的结果
/// </summary>
public class GC_WarPetInheritHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetInherit vMsg = msg as GC_WarPetInherit;
        if (vMsg == null)
        {
            return;
        }
        WarPetData warPetData = GameManager.gameManager.PlayerDataPool.WarPetData;
        warPetData.SetWarPetTalentAndSkill(vMsg.OwnGuid, vMsg.OwnWarPetTalentData, vMsg.OwnWarPetSkillData);
        // Both pets are set before any event fires, so listeners see the updated state of each.
        warPetData.SetWarPetTalentAndSkill(vMsg.OtherGuid, vMsg.OtherWarPetTalentData, vMsg.OtherWarPetSkillData);
        CEventManager.Instance.FireEvent(EEventType.Event_AddWarPet, true);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIWarPetSkillIcon);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
