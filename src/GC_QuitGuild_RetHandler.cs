using Garrevex;

/// <summary>
/// Reply to leaving the guild: on success the player has no guild any more (guild id -1, as the
/// readers test), its lucky packets are dropped and the guild red dot is re-checked.
/// </summary>
public class GC_QuitGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_QuitGuild_Ret vMsg = msg as GC_QuitGuild_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.GuildId = -1;
        playerData.GuildName = string.Empty;
        playerData.GuildPosition = 0;
        playerData.GuildLuckyPacketList.Clear();
        GameManager.gameManager.UpAndRedPointManager.CheckGuild();
    }
}
