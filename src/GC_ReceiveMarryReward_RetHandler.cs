using Garrevex;

/// <summary>
/// 领取姻缘奖励返回：刷新缘分值和各档奖励的领取状态
/// </summary>
public class GC_ReceiveMarryReward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ReceiveMarryReward vMsg = msg as GC_ReceiveMarryReward;
        if (vMsg == null)
        {
            return;
        }
        // Kept in the same shape as the login data (WELTATROMarryRewardData), which the marry
        // mission panel reads: love points against each row's ScoreLimit, and one state per row
        // (0 = can claim, otherwise claimed).
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (playerData.MarryRewardData == null)
        {
            playerData.MarryRewardData = new WELTATROMarryRewardData();
        }
        if (vMsg.MarryLovePointsSpecified)
        {
            playerData.MarryRewardData.MarryLovePoints = vMsg.MarryLovePoints;
        }
        playerData.MarryRewardData.MarryRewardState.Clear();
        playerData.MarryRewardData.MarryRewardState.AddRange(vMsg.MarryRewardState);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
