/*
 * Copies the champion guild, its leader's info and the result type onto GuildManager, then fires
 * the red point events.
 */
using Garrevex;

/// <summary>
/// 帮会祝福信息（冠军帮会与帮主）
/// </summary>
public class GC_RequestGuildBlessInfoHandler
{
    public static void Execute(object msg)
    {
        GC_RequestGuildBlessInfo vMsg = msg as GC_RequestGuildBlessInfo;
        if (vMsg == null)
        {
            return;
        }
        GuildManager guildManager = GameManager.gameManager.GuildManager;
        // An absent ChampionInfo is stored as null rather than kept from before, so a stale leader
        // never stays after a reply without one.
        guildManager.BlessChampionInfo = vMsg.ChampionInfoSpecified ? vMsg.ChampionInfo : null;
        guildManager.BlessChampionGuild = vMsg.ChampionGuildInfo;
        guildManager.BlessRetType = vMsg.Rettype;
        // GuildBlessPanel.CheckGuildBlessAlert reads these for the guild button's red point.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnGuildBtn);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}
