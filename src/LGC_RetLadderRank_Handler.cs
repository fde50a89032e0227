using Garrevex;

/// <summary>
/// 天梯排行（当季或往季）、封神殿与新锐榜
/// </summary>
public class LGC_RetLadderRank_Handler
{
    public static void Execute(object msg)
    {
        LGC_RetLadderRank vMsg = msg as LGC_RetLadderRank;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // SeasonId is sent back so the rank page can match the lists to the season it asked for;
        // LadderRankItem draws the rows (InitItem for the ladder, InitXinRuiItem for XinRui).
        playerData.LadderRankSeasonId = vMsg.SeasonId;
        playerData.LadderCompletedSeasonNum = vMsg.CompletedSeasonNum;
        playerData.LadderRankList.Clear();
        playerData.LadderRankList.AddRange(vMsg.Rank);
        playerData.XinRuiRankSeasonId = vMsg.SeasonId;
        playerData.XinRuiRankList.Clear();
        playerData.XinRuiRankList.AddRange(vMsg.XinRuiRank);
        playerData.ZhongShenDianData.SetPlayerList(vMsg.ZhongShenDianData);
        if (LadderRankUILogic.Instance != null)
        {
            LadderRankUILogic.Instance.UpdateLadderRank(vMsg.SeasonId);
        }
    }
}
