using Garrevex;

/// <summary>
/// 环任务奖励返回: a round of the round mission RoundConfigId paid its reward; the player is asked
/// whether to take the next round (the box accepts the round mission again).
/// </summary>
public class GC_GetRoundMissionReward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetRoundMissionReward_Ret vMsg = msg as GC_GetRoundMissionReward_Ret;
        if (vMsg == null)
        {
            return;
        }
        if (vMsg.Reward <= 0)
        {
            return;
        }
        MissionRoundManager.Instance.ShowRoundDoubleBox(vMsg.RoundConfigId);
    }
}
