using Garrevex;

/// <summary>
/// 新的被动技能: the skill joins the player's passive skills (the skill window's passive page reads them)
/// and the passive skill panel queues its notice.
/// </summary>
public class GC_AddNewPassiveSkillHandler
{
    public static void Execute(object msg)
    {
        GC_AddNewPassiveSkill vMsg = msg as GC_AddNewPassiveSkill;
        if (vMsg == null || !vMsg.SkillIdSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.PassiveSkillList.Add(vMsg.SkillId);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowPassiveSkillPanel, vMsg.SkillId);
    }
}
