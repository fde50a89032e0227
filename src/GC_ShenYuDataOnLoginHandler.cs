/*
 * At login, loads the ShenYu points, last week's points and the FengHao rewards into ShenYuData,
 * then refreshes the ShenYu red point; camp data is left alone.
 */
using Garrevex;

/// <summary>
/// 登录时的神域数据：积分、已领封号奖励和上周积分
/// </summary>
public class GC_ShenYuDataOnLoginHandler
{
    public static void Execute(object msg)
    {
        GC_ShenYuDataOnLogin vMsg = msg as GC_ShenYuDataOnLogin;
        if (vMsg == null)
        {
            return;
        }
        ShenYuData data = GameManager.gameManager.PlayerDataPool.ShenYuData;
        data.ShenYuPoint = vMsg.ShenYuPoint;
        data.LastWeekPoint = vMsg.LastWeekPoint;
        // The reward list is cleared before it is refilled, so entries from an earlier login do
        // not remain.
        data.ShenYuRewardList.Clear();
        for (int i = 0; i < vMsg.ShenYuFengHaoReward.Count; i++)
        {
            data.AddShenYuReward(vMsg.ShenYuFengHaoReward[i]);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);
    }
}
