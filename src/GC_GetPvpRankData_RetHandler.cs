using Garrevex;

/// <summary>
/// The player's PvP record, the top players and the reward states; stored on PvPContestData and
/// handed to PvPContestPanel, which the answer opens and which fills its lists from the message.
/// </summary>
public class GC_GetPvpRankData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetPvpRankData_Ret vMsg = msg as GC_GetPvpRankData_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        PvPContestData pvpData = GameManager.gameManager.PlayerDataPool.PvPContestData;
        if (vMsg.PvpRankData != null)
        {
            pvpData.RankData = vMsg.PvpRankData;
        }
        pvpData.TopRankData.Clear();
        if (vMsg.PvpTopPlayers != null)
        {
            pvpData.TopRankData.AddRange(vMsg.PvpTopPlayers);
        }
        pvpData.FirstWinReward = vMsg.FirstWinGift;
        pvpData.FiveBattleReward = vMsg.FiveBattleGift;

        // The activity entries ask for the rank to open the contest panel; once open it takes the message.
        UIManager.ShowUI(EUIID.UI_pvp1, (bSuccess, param) =>
        {
            CEventManager.Instance.FireEvent<GC_GetPvpRankData_Ret>(EEventType.Event_UpdatePvpContestPanelByRequestMsg, vMsg);
            // Reward type 0 is the first win, 1 the five-win streak (as in CG_GetPvpReward).
            CEventManager.Instance.FireEvent<int, int>(EEventType.Event_SetPvpRewardState, 0, vMsg.FirstWinGift);
            CEventManager.Instance.FireEvent<int, int>(EEventType.Event_SetPvpRewardState, 1, vMsg.FiveBattleGift);
        });
    }
}
