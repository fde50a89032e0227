using Games.LogicObj;
using Garrevex;

/// <summary>
/// A skill with a progress bar (ProgressBase row ProgressId) started on a character. For the main
/// player this marks it as progressing, which the collect button and the reconnect/stop/finish
/// handlers read, and tells the listeners that a progress bar opened.
/// </summary>
public class GCSkillProgressbarHandler
{
    public static void Execute(object msg)
    {
        GC_Skill_Progress_Bar vMsg = msg as GC_Skill_Progress_Bar;
        if (vMsg == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null || mainPlayer.ServerID != vMsg.ObjId)
        {
            return;
        }

        if (DataInstance<Tab_ProgressBase>.Instance.GetDataById(vMsg.ProgressId) == null)
        {
            return;
        }

        mainPlayer.IsSkillProgressing = true;
        CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify);
    }
}
