using Garrevex;

/// <summary>
/// 战甲副本排行: the ranked players, the player's own place and his server name go to ZhanJiaData,
/// where the rank tab reads them when it opens. The own place is the row holding the player's guid
/// (PlayerRankId when he is not in the list, which the tab shows as unranked).
/// </summary>
public class GC_LookZhanJiaRank_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LookZhanJiaRank_Ret vMsg = msg as GC_LookZhanJiaRank_Ret;
        if (vMsg == null)
        {
            return;
        }
        ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
        zhanJiaData.m_RankList = vMsg.PlayerList;
        int selfIndex = vMsg.PlayerRankId;
        for (int i = 0; i < vMsg.PlayerList.Count; i++)
        {
            if (vMsg.PlayerList[i] != null && vMsg.PlayerList[i].charguid == vMsg.PlayerGuid)
            {
                selfIndex = i;
                break;
            }
        }
        zhanJiaData.m_SelfIndex = selfIndex;
        if (!string.IsNullOrEmpty(vMsg.World))
        {
            zhanJiaData.m_SelfServerName = vMsg.World;
        }
    }
}
