/*
 * Passes the pet guid, skill id and forget-all flag to ForgetWarPetSkill, then refreshes the pet
 * list, skill icons and war pet tab red point.
 */
using Garrevex;

/// <summary>
/// 战宠遗忘技能（一个或全部）
/// </summary>
public class GC_WarPetSkillForgetHandler
{
    public static void Execute(object msg)
    {
        GC_WarPetSkillForget vMsg = msg as GC_WarPetSkillForget;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.ForgetWarPetSkill(vMsg.Guid, vMsg.SkillId, vMsg.IsForgetAllSkill);
        CEventManager.Instance.FireEvent(EEventType.Event_AddWarPet, true);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIWarPetSkillIcon);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
