using Garrevex;

/// <summary>
/// Reply to CG_GetPvpReward: the new states of the first-win and five-win rewards (1 claimable,
/// 2 done), shown by PvPContestPanel.
/// </summary>
public class GC_GetPvpReward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetPvpReward vMsg = msg as GC_GetPvpReward;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        PvPContestData pvpData = GameManager.gameManager.PlayerDataPool.PvPContestData;
        pvpData.FirstWinReward = vMsg.FirstWinReward;
        pvpData.FiveBattleReward = vMsg.FiveBattleReward;
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_SetPvpRewardState, 0, vMsg.FirstWinReward);
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_SetPvpRewardState, 1, vMsg.FiveBattleReward);
    }
}
