using Games.LogicObj;
using Garrevex;

/// <summary>
/// 服务器打断主角的读条技能（无字段）
/// </summary>
public class GC_StopProgressSkillHandler
{
    public static void Execute(object msg)
    {
        GC_StopProgressSkill vMsg = msg as GC_StopProgressSkill;
        if (vMsg == null)
        {
            return;
        }
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer == null || !mainPlayer.IsSkillProgressing)
        {
            return;
        }
        // Same as a reconnect: the skill is broken and the progress bar told to refresh.
        mainPlayer.SkillCore.BreakCurSkill(false);
        CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify);
    }
}
