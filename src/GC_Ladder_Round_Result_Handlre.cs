using Garrevex;

/// <summary>
/// 天梯单局结果 (0 draw, 1 win, 2 lose): the round joins the match's round results, with its score
/// and honour, and the small round result panel shows them (it opens the final result panel itself
/// once the match is decided).
/// </summary>
public class GC_Ladder_Round_Result_Handlre
{
    public static void Execute(object msg)
    {
        GC_Ladder_Round_Result vMsg = msg as GC_Ladder_Round_Result;
        if (vMsg == null)
        {
            return;
        }
        LadderData matchData = GameManager.gameManager.PlayerDataPool.LadderMatchData;
        if (matchData == null)
        {
            return;
        }
        matchData.RoundResultList.Add(vMsg.result);
        matchData.RoundScore = vMsg.score;
        matchData.RoundHonor = vMsg.honor;
        if (UIManager.GetUIByUIInfo(EUIID.UI_TianTi_Small_Result) != null)
        {
            UIManager.CloseUI(EUIID.UI_TianTi_Small_Result);
        }
        UIManager.ShowUI(EUIID.UI_TianTi_Small_Result);
    }
}
