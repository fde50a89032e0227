/*
 * Hands a server move-speed change to the matching character in the current scene.
 */
using Garrevex;
using Games.LogicObj;

/// <summary>
/// The move speed of character ObjId changed.
/// </summary>
public class GC_MoveSpeedChangeHandler
{
    public static void Execute(object msg)
    {
        GC_MoveSpeedChange vMsg = msg as GC_MoveSpeedChange;
        if (vMsg == null)
        {
            return;
        }

        Obj_Character obj = Singleton<ObjManager>.Instance.FindObjCharacterInScene(vMsg.ObjId);
        // If no character with that ObjId is in the scene, the speed is dropped.
        if (obj == null)
        {
            return;
        }
        obj.OnMoveSpeedChange(vMsg.MoveSpeed);
    }
}
