/*
 * Stores the time the PK value was last reduced in PlayerData, only when the message carries it;
 * no event is fired.
 */
using Garrevex;

/// <summary>
/// 上次扣减PK值的时间同步
/// </summary>
public class GC_SyncReducePkValueTime_Handler
{
    public static void Execute(object msg)
    {
        GC_SyncReducePkValueTime vMsg = msg as GC_SyncReducePkValueTime;
        if (vMsg == null || !vMsg.LastReducePkValueTimeSpecified)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.LastReducePkValueTime = vMsg.LastReducePkValueTime;
    }
}
