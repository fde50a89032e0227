using Garrevex;

/// <summary>
/// 新的被动技能: the passive skill panel queues the new skill's notice.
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
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowPassiveSkillPanel, vMsg.SkillId);
    }
}
