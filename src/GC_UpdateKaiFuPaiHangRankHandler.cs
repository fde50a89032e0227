using Garrevex;

/// <summary>
/// 开服排行榜单个榜单更新
/// </summary>
public class GC_UpdateKaiFuPaiHangRankHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateKaiFuPaiHangRank vMsg = msg as GC_UpdateKaiFuPaiHangRank;
        if (vMsg == null || !vMsg.RankSpecified)
        {
            return;
        }
        // RankId is the 1-based rank category; the stored list is indexed from 0, the way
        // KaiFuActivityData reads it (type ID / 100 - 1).
        GameManager.gameManager.PlayerDataPool.UpdateKaiFuPaiHangRank(vMsg.Rank, vMsg.RankId - 1);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
