/*
 * Replaces the cached tower progress and the reward list with the server's lists, then signals the
 * stage display to redraw.
 */
using Garrevex;

/// <summary>
/// 爬塔数据：已通关层与已领取的首通奖励
/// </summary>
public class GC_RetTowerData_Handler
{
    public static void Execute(object msg)
    {
        GC_RetTowerData vMsg = msg as GC_RetTowerData;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // Clearing before AddRange means entries from an earlier sync do not survive.
        playerData.TowerData.Clear();
        playerData.TowerData.AddRange(vMsg.TowerData);
        playerData.TowerReward.Clear();
        playerData.TowerReward.AddRange(vMsg.TowerReward);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTowerStageInfo);
    }
}
