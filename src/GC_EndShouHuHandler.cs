using Games.LogicObj;
using Garrevex;

/// <summary>
/// A guardian (shou hu) ran out. For the main player the function-event check looks for expired
/// guardians again, so the renewal prompt shows.
/// </summary>
public class GC_EndShouHuHandler
{
    public static void Execute(object msg)
    {
        GC_EndShouHu packet = msg as GC_EndShouHu;
        if (packet == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null || mainPlayer.ServerID != packet.ObjId)
        {
            return;
        }
        GameManager.gameManager.FuncEventManager.CheckShouHu();
    }
}
