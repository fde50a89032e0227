using Garrevex;

/// <summary>
/// Reply to CG_RankViewPlayerInfo (RankItem): the viewed player's profile for the rank view.
/// </summary>
public class GC_RankViewPlayerInfoHandler
{
    public static void Execute(object msg)
    {
        GC_RankViewPlayerInfo vMsg = msg as GC_RankViewPlayerInfo;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.RankManager.OnUpdatePlayerRankInfo(vMsg);
    }
}
