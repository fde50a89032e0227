using Games.LogicObj;
using Garrevex;

/// <summary>
/// 技能使用结果: when the server refused a skill (a fail type other than 0) that the sender has
/// already started on its side, the skill is broken there; for the main player a progress bar of it
/// is told to close.
/// </summary>
public class GC_RET_USE_SKILLHandler
{
    public static void Execute(object msg)
    {
        GC_RET_USE_SKILL vMsg = msg as GC_RET_USE_SKILL;
        if (vMsg == null)
        {
            return;
        }
        if (!vMsg.skillfailTypeSpecified || vMsg.skillfailType == 0)
        {
            return;
        }
        Obj_Character sender = ObjManager.GetInstance().FindObjCharacterInScene(vMsg.senderId);
        if (sender == null || sender.SkillCore == null || !sender.SkillCore.IsUsingSkill)
        {
            return;
        }
        if (sender.SkillCore.UsingSkillExInfo == null || sender.SkillCore.UsingSkillExInfo.SkillExID != vMsg.skillId)
        {
            return;
        }
        sender.SkillCore.BreakCurSkill(false);
        Obj_MainPlayer mainPlayer = sender as Obj_MainPlayer;
        if (mainPlayer != null && mainPlayer.IsSkillProgressing)
        {
            mainPlayer.IsSkillProgressing = false;
            CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify);
        }
    }
}
