using Games.LogicObj;
using Garrevex;

/// <summary>
/// The main player got a temporary skill (e.g. from a scene or a transformation); it is kept
/// apart from the learned skills.
/// </summary>
public class GC_AddTmpSkillHandler
{
    public static void Execute(object msg)
    {
        GC_AddTmpSkill packet = msg as GC_AddTmpSkill;
        if (packet == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.AddTmpSkill(packet.SkillExId);
        }
    }
}
