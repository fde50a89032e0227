using Garrevex;
using Games.LogicObj;

/// <summary>
/// Reply to CG_GoToPosition: the place (scene, instance, position) the player is sent to; the main
/// player paths there.
/// </summary>
public class GC_GoToPosition_Handler
{
    public static void Execute(object msg)
    {
        GC_GoToPosition vMsg = msg as GC_GoToPosition;
        if (vMsg == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        mainPlayer.RequestGoToPosition(vMsg.SceneId, vMsg.SceneInstId, vMsg.PosX, vMsg.PosZ);
    }
}
