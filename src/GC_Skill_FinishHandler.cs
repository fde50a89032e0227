using Games.LogicObj;
using Garrevex;

/// <summary>
/// 技能使用完成
/// </summary>
public class GC_Skill_FinishHandler
{
    public static void Execute(object msg)
    {
        GC_Skill_Finish vMsg = msg as GC_Skill_Finish;
        if (vMsg == null)
        {
            return;
        }
        Obj_Character character = ObjManager.GetInstance().FindObjCharacterInScene(vMsg.ObjId);
        if (character == null || character.SkillCore == null || !character.SkillCore.IsUsingSkill)
        {
            return;
        }
        // The server has ended the skill, so the client side stops it too; a main player with a
        // progress bar also gets the bar refreshed.
        character.SkillCore.BreakCurSkill(false);
        Obj_MainPlayer mainPlayer = character as Obj_MainPlayer;
        if (mainPlayer != null && mainPlayer.IsSkillProgressing)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify);
        }
    }
}
