using Garrevex;
using Games.LogicObj;

/// <summary>
/// The server sends the player to world boss BossId (instance and position optional); the main
/// player goes there, changing scene first when needed.
/// </summary>
public class GC_GoToWolrdBossHandler
{
    public static void Execute(object msg)
    {
        GC_GoToWolrdBoss vMsg = msg as GC_GoToWolrdBoss;
        if (vMsg == null)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        mainPlayer.RequestGotoBoss(vMsg.BossId, vMsg.SceneInstId, vMsg.PosX, vMsg.PosZ);
    }
}
