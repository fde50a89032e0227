using Garrevex;

/// <summary>
/// 爬塔首通奖励领取返回
/// </summary>
public class GC_TowerFirstTimeReward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_TowerFirstTimeReward_Ret vMsg = msg as GC_TowerFirstTimeReward_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The floor joins the claimed first-pass rewards that GC_RetTowerData sends in full.
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (!playerData.TowerReward.Contains(vMsg.TowerId))
        {
            playerData.TowerReward.Add(vMsg.TowerId);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTowerStageInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
