using Games.LogicObj;
using Garrevex;

/// <summary>
/// Answers a PK mode change. On success (result 0) the new mode is stored where the PK panels read
/// it, the mode label refreshes and the other players' name colours follow the new mode.
/// </summary>
public class GC_ChangePkModelHandler
{
    public static void Execute(object msg)
    {
        GC_ChangePkModel packet = msg as GC_ChangePkModel;
        if (packet == null)
        {
            return;
        }

        if (packet.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId = packet.PkModelId;
        CEventManager.Instance.FireEvent(EEventType.Event_InitPkModelName);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePkState);

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.OptForceChange();
        }
    }
}
