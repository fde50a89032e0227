using Garrevex;

/// <summary>
/// 战盟炼气排行: the guilds' total points go to the guild manager's refine data, where the refine
/// rank panel takes its list from.
/// </summary>
public class GC_GuideCollectionRankingHandler
{
    public static void Execute(object msg)
    {
        GC_GuideCollectionRanking vMsg = msg as GC_GuideCollectionRanking;
        if (vMsg == null)
        {
            return;
        }
        GuildRefineForceData refineData = GameManager.gameManager.GuildManager.GuildRefineForce;
        refineData.RankList.Clear();
        refineData.RankList.AddRange(vMsg.GuildCollectRankList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildGasRefiningStage);
    }
}
