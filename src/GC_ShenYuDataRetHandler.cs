/*
 * Copies a full ShenYu sync into ShenYuData: the camp, each camp's points, the player's own and
 * last-week points, last week's result and the FengHao rewards, then hands the message itself to
 * the panel event.
 */
using Garrevex;

/// <summary>
/// 神域数据返回：记下阵营、积分、上周结果和已领封号奖励，刷新神域界面
/// </summary>
public class GC_ShenYuDataRetHandler
{
    public static void Execute(object msg)
    {
        GC_ShenYuDataRet vMsg = msg as GC_ShenYuDataRet;
        if (vMsg == null)
        {
            return;
        }
        ShenYuData data = GameManager.gameManager.PlayerDataPool.ShenYuData;
        data.Camp = vMsg.Camp;
        data.RedPoint = vMsg.RedPoint;
        data.BluePoint = vMsg.BluePoint;
        data.YellowPoint = vMsg.YellowPoint;
        data.ShenYuPoint = vMsg.ShenYuPoint;
        data.LastWeekPoint = vMsg.LastWeekPoint;
        data.LastWeekResult = vMsg.LastWeekResult;

        // One row per camp (Index is the ESceneCamp value); the panel sorts them itself.
        data.vCampList.Clear();
        // The camp rows are rebuilt on every sync, always three in red, blue, yellow order, each
        // pairing that camp's points with its flag count.
        data.vCampList.Add(new CampData { Index = (int)ESceneCamp.Type_Red, point = vMsg.RedPoint, flagCount = vMsg.RedFlagCount });
        data.vCampList.Add(new CampData { Index = (int)ESceneCamp.Type_Blue, point = vMsg.BluePoint, flagCount = vMsg.BlueFlagCount });
        data.vCampList.Add(new CampData { Index = (int)ESceneCamp.Type_Yellow, point = vMsg.YellowPoint, flagCount = vMsg.YellowFlagCount });

        // Cleared first, so a reward missing from this sync is dropped from the list.
        data.ShenYuRewardList.Clear();
        for (int i = 0; i < vMsg.ShenYuFengHaoReward.Count; i++)
        {
            data.AddShenYuReward(vMsg.ShenYuFengHaoReward[i]);
        }

        // The panel receives the raw message as its payload as well as the stored data.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuPanel, vMsg);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);
    }
}
