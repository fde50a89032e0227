using Garrevex;

/// <summary>
/// 开服排行榜: all rank lists replace the stored ones (single lists are updated later by index) and
/// the player's own rank is kept beside them; the red points are checked again.
/// </summary>
public class GC_InitKaiFuPaiHangRankInfoHandler
{
    public static void Execute(object msg)
    {
        GC_InitKaiFuPaiHangRankInfo vMsg = msg as GC_InitKaiFuPaiHangRankInfo;
        if (vMsg == null)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.SetKaiFuPaiHangRank(vMsg.RankList);
        playerData.KaiFuPaiHangMyRank = vMsg.MyRank;
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
