using Garrevex;

/// <summary>
/// Reply to CG_RankListAsk: RankManager passes the list to the rank view that its table row names.
/// </summary>
public class GC_RankListHandler
{
    public static void Execute(object msg)
    {
        GC_RankListRet vMsg = msg as GC_RankListRet;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.RankManager.OnGetRankList(vMsg.Id, vMsg.Group, vMsg.RankList);
    }
}
