using Garrevex;

/// <summary>
/// 战盟炼气采集数: the high, middle and low group points collected and the personal score go to
/// the guild manager's refine data, and the refine stage panel redraws.
/// </summary>
public class GC_GuideCollectionHandler
{
    public static void Execute(object msg)
    {
        GC_GuideCollection vMsg = msg as GC_GuideCollection;
        if (vMsg == null)
        {
            return;
        }
        GuildRefineForceData refineData = GameManager.gameManager.GuildManager.GuildRefineForce;
        refineData.HighNum = vMsg.HighGroupPointNum;
        refineData.MidNum = vMsg.MiddGroupPointNum;
        refineData.LowNum = vMsg.LowGroupPointNum;
        refineData.PersonScore = vMsg.Point;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildGasRefiningStage);
    }
}
