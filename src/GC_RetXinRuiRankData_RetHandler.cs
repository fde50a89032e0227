using Garrevex;

/// <summary>
/// 新锐榜数据返回（按赛季）
/// </summary>
public class GC_RetXinRuiRankData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RetXinRuiRankData vMsg = msg as GC_RetXinRuiRankData;
        if (vMsg == null)
        {
            return;
        }
        // SeasonId comes back so the list can be matched to the season the rank page asked for;
        // LadderRankItem.InitXinRuiItem draws each row.
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.XinRuiRankSeasonId = vMsg.SeasonId;
        playerData.XinRuiRankList.Clear();
        playerData.XinRuiRankList.AddRange(vMsg.XinRuiData);
        if (LadderRankUILogic.Instance != null)
        {
            LadderRankUILogic.Instance.UpdateXinRuiRank(vMsg.SeasonId);
        }
    }
}
