/*
 * Copies the next refresh time from the reply onto the guild manager's GuildRefineForce.
 */
using Garrevex;

/// <summary>
/// 采集活动下次刷新时间
/// </summary>
public class GC_RefreshGuideCollectionHandler
{
    public static void Execute(object msg)
    {
        GC_RefreshGuideCollection vMsg = msg as GC_RefreshGuideCollection;
        // An unset NextTime is ignored, so the old time stays.
        if (vMsg == null || !vMsg.NextTimeSpecified)
        {
            return;
        }
        GameManager.gameManager.GuildManager.GuildRefineForce.NextTime = vMsg.NextTime;
    }
}
