/*
 * Copies the World Cup point rank reply into PlayerData (the rank list, its reward list, the
 * player's points and rank), then fires Event_WorldCupRankRefresh.
 */
using Garrevex;

/// <summary>
/// 世界杯积分排行
/// </summary>
public class GC_WorldCupRank_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WorldCupRank_Ret vMsg = msg as GC_WorldCupRank_Ret;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.WorldCupRankList = vMsg.RankList;
        playerData.WorldCupRankRewardList = vMsg.RankRewardList;
        playerData.WorldCupRankPoint = vMsg.WorldCupPoint;
        // Without a rank the player is not on the list.
        playerData.WorldCupRank = vMsg.RankSpecified ? vMsg.Rank : -1;
        // Fired only after all four fields are set, so listeners read them together.
        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupRankRefresh);
    }
}
