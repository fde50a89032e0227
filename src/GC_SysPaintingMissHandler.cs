/*
 * Applies painting mission progress to ZhanJiaData, then fires one item-state event per entry with
 * its TabId, followed by the painting and all-red-point checks.
 */
using Garrevex;

/// <summary>
/// 战甲图鉴任务进度同步
/// </summary>
public class GC_SysPaintingMissHandler
{
    public static void Execute(object msg)
    {
        GC_SysPaintingMiss vMsg = msg as GC_SysPaintingMiss;
        if (vMsg == null)
        {
            return;
        }
        ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
        // Nothing is applied or fired until the painting data exists.
        if (zhanJiaData.ZhanJiaPaintingData == null)
        {
            return;
        }
        zhanJiaData.SysPaintingMission(vMsg.PaintingRewDataList);
        // Each mission row refreshes itself when its id comes by.
        for (int i = 0; i < vMsg.PaintingRewDataList.Count; i++)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdatePaintMissionItemState, vMsg.PaintingRewDataList[i].TabId);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CheckPaintRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
