/*
 * Makes the main player select the opponent the ladder server names, and does nothing if the
 * message, the main player or that character in the scene is missing.
 */
using Games.LogicObj;
using Garrevex;

/// <summary>
/// 天梯选中目标: the server names the opponent; the main player selects it.
/// </summary>
public class GC_LadderSelectTarget_Handler
{
    public static void Execute(object msg)
    {
        GC_LadderSelectTarget vMsg = msg as GC_LadderSelectTarget;
        if (vMsg == null)
        {
            return;
        }
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        // Only characters already in the scene are found; an opponent not yet spawned is dropped
        // without retry.
        Obj_Character target = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ObjId);
        if (target == null)
        {
            return;
        }
        mainPlayer.OnSelectTarget(target, false);
    }
}
