using Garrevex;

/// <summary>
/// 帮会升级返回
/// </summary>
public class GC_UpgradeGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UpgradeGuild_Ret vMsg = msg as GC_UpgradeGuild_Ret;
        if (vMsg == null || vMsg.Result != 0)
        {
            return;
        }
        GuildManager guildManager = GameManager.gameManager.GuildManager;
        GameManager.gameManager.PlayerDataPool.GuildLevel = vMsg.GuildLevel;
        if (guildManager.GuildContainerForMem != null)
        {
            // The upgrade panel reads level and capital from CurGuild when it opens.
            guildManager.GuildContainerForMem.CurGuild.GuildLevel = vMsg.GuildLevel;
            guildManager.SetGuildCapital(vMsg.GuildCapital);
        }
    }
}
