using Garrevex;

/// <summary>
/// 修改帮会微信返回（只有结果）
/// </summary>
public class GC_SetGuildWX_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SetGuildWx_Ret vMsg = msg as GC_SetGuildWx_Ret;
        if (vMsg == null || vMsg.Result != 0)
        {
            return;
        }
        // The reply does not echo the text, so the guild data is asked for again to pick it up.
        long guildId = GameManager.gameManager.PlayerDataPool.GuildId;
        if (guildId > 0)
        {
            GameManager.gameManager.GuildManager.GetCurGuildDataMsg(guildId);
        }
    }
}
