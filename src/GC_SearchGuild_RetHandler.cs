using Garrevex;

/// <summary>
/// 搜索帮会返回：命中的帮会id
/// </summary>
public class GC_SearchGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SearchGuild_Ret vMsg = msg as GC_SearchGuild_Ret;
        if (vMsg == null)
        {
            return;
        }
        GuildManager guildManager = GameManager.gameManager.GuildManager;
        // The ids are looked up in the guild list already loaded; guilds not in it are left out.
        guildManager.SearchGuildResult = guildManager.SearchGuild(vMsg.GuildId);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSearchByNameOrGuid);
    }
}
