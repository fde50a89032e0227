using Garrevex;

/// <summary>
/// 领取神域封号奖励返回
/// </summary>
public class GC_ReceiveShenYuFengHaoRewardHandler
{
    public static void Execute(object msg)
    {
        GC_ReceiveShenYuFengHaoReward vMsg = msg as GC_ReceiveShenYuFengHaoReward;
        if (vMsg == null)
        {
            return;
        }
        // The id joins the claimed list that ShenYuData.CheckRewardIsDone compares with each
        // row's SceneID, so that row stops offering its reward.
        GameManager.gameManager.PlayerDataPool.ShenYuData.AddShenYuReward(vMsg.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
