/*
 * Replaces the cached XingYun mission list with the server's and fires the QiYuan mission and red
 * point events so the list and its red points are re-read.
 */
using Garrevex;

/// <summary>
/// 星运任务列表
/// </summary>
public class GC_XingYunMissionData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_XingYunMissionData_Ret vMsg = msg as GC_XingYunMissionData_Ret;
        if (vMsg == null)
        {
            return;
        }
        // TipQiYuanMission lists these (IsFinishState 0 not open, 1 claimable, 2 done).
        GameManager.gameManager.PlayerDataPool.XingyunData.MissionListData = vMsg.XingYunMissionList;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanMission);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanRedPoint);
    }
}
