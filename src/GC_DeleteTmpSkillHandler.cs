/*
 * Removes the temporary skill named by SkillExId from the main player; another message type, or no
 * main player yet, changes nothing.
 */
using Games.LogicObj;
using Garrevex;

/// <summary>
/// The main player lost a temporary skill.
/// </summary>
public class GC_DeleteTmpSkillHandler
{
    public static void Execute(object msg)
    {
        GC_DeleteTmpSkill packet = msg as GC_DeleteTmpSkill;
        if (packet == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.DeleteTmpSkill(packet.SkillExId);
        }
    }
}
