using Garrevex;

/// <summary>
/// 前往邮件NPC: on success (status 0) the main player paths to the scene NPC (Tab_SceneNpc id) and
/// talks to it on arrival.
/// </summary>
public class GC_LeaveForMailNpc_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LeaveForMailNpc_Ret vMsg = msg as GC_LeaveForMailNpc_Ret;
        if (vMsg == null || vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }
        Tab_SceneNpc sceneNpc = DataInstance<Tab_SceneNpc>.Instance.GetDataById(vMsg.NpcId);
        if (sceneNpc == null)
        {
            return;
        }
        AutoSearch autoSearch = GameManager.gameManager.AutoSearch;
        AutoSearchPoint point = new AutoSearchPoint(sceneNpc.SceneID, sceneNpc.PosX, sceneNpc.PosZ);
        autoSearch.BuildPath(point, true, true, 2f, autoSearch.OnSelectNPC, sceneNpc.DataID);
    }
}
