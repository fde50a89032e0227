/*
 * Marks a claimed XingYun mission as done in the cached mission list, then fires the QiYuan
 * mission and red point events.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 领取星运任务奖励返回
/// </summary>
public class GC_XingYunGetMissionReward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_XingYunGetMissionReward_Ret vMsg = msg as GC_XingYunGetMissionReward_Ret;
        if (vMsg == null)
        {
            return;
        }
        // The claimed mission moves to state 2 (done).
        List<WELTATROXingYunMissionData> missionList = GameManager.gameManager.PlayerDataPool.XingyunData.MissionListData;
        // With no cached list nothing is marked, but the events still fire.
        if (missionList != null)
        {
            for (int i = 0; i < missionList.Count; i++)
            {
                if (missionList[i].XingYunMissionId == vMsg.MissionId)
                {
                    missionList[i].IsFinishState = 2;
                    // Only the first entry with this id is marked; an unknown id changes nothing.
                    break;
                }
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanMission);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQiYuanRedPoint);
    }
}
