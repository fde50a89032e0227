using System;
using Garrevex;

/// <summary>
/// 世界等级封印: the seal row (Tab_LevelSealBase id) and its end time (server ms). The seal panels
/// read the level from PlayerData.WorldSealLevel and count down to ServerConfig.SealEnd while
/// PlayerData.Seal is set.
/// </summary>
public class GC_LevelSeal_Handler
{
    public static void Execute(object msg)
    {
        GC_LevelSeal vMsg = msg as GC_LevelSeal;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.WorldSealLevel = vMsg.Id;
        playerData.Seal = vMsg.EndTime > ServerTimeHelper.CurServerTime;
        GameManager.gameManager.ServerCfg.SealEnd = new DateTime(vMsg.EndTime * TimeSpan.TicksPerMillisecond);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
