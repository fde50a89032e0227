using Garrevex;

/// <summary>
/// 章节奖励领取情况同步（按位记录）
/// </summary>
public class GC_Sync_MissionSectionRewardHandler
{
    public static void Execute(object msg)
    {
        GC_Sync_MissionSectionReward vMsg = msg as GC_Sync_MissionSectionReward;
        if (vMsg == null || vMsg.MissionSectionReward == null)
        {
            return;
        }
        // Bit i set means the reward of section i+1 has been claimed.
        GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionReward = vMsg.MissionSectionReward;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionSectionReward);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
