using Games.LogicObj;
using Garrevex;

/// <summary>
/// 读条技能完成（无字段）: the main player's progress skill is over; the progress bar and the
/// collect logic, told by Event_ProgressBarOpenNotify, close on the cleared flag.
/// </summary>
public class GC_ProgressbarFinishHandler
{
    public static void Execute(object msg)
    {
        GC_SkillProgressBarFinish vMsg = msg as GC_SkillProgressBarFinish;
        if (vMsg == null)
        {
            return;
        }
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer == null || !mainPlayer.IsSkillProgressing)
        {
            return;
        }
        mainPlayer.IsSkillProgressing = false;
        CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify);
    }
}
