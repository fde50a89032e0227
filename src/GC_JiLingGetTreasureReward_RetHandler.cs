using Garrevex;

/// <summary>
/// 器灵寻宝领奖返回: the time of the reward goes to JiLingData (as at login), and the ji-ling red
/// points refresh.
/// </summary>
public class GC_JiLingGetTreasureReward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingGetTreasureReward vMsg = msg as GC_JiLingGetTreasureReward;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.JiLingData.GetRewardTime = vMsg.GetRewardTime;
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
