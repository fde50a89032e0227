using Garrevex;

/// <summary>
/// The player's guild was disbanded (result 0): the player no longer has a guild (guild id -1, no
/// name or position) and the guild title goes.
/// </summary>
public class GC_DisbandGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DisbandGuild_Ret packet = msg as GC_DisbandGuild_Ret;
        if (packet == null)
        {
            return;
        }

        if (packet.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (packet.GuildId > 0 && packet.GuildId != playerData.GuildId)
        {
            return;
        }
        playerData.GuildId = -1;
        playerData.GuildName = string.Empty;
        playerData.GuildPosition = 0;
        playerData.HonorData.UpdateGuildTile();
    }
}
