using Garrevex;
using Games.LogicObj;

/// <summary>
/// The team is gathered at a place (scene, instance, position): the main player paths there,
/// changing scene first when needed.
/// </summary>
public class GCGatherTeamMemHandler
{
    public static void Execute(object msg)
    {
        GC_GatherTeamMem vMsg = msg as GC_GatherTeamMem;
        if (vMsg == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        mainPlayer.RequestGoToPosition(vMsg.TargetSceneClassId, vMsg.TargetSceneInstId, vMsg.TargetPosX, vMsg.TargetPosZ);
    }
}
