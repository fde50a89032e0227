using Garrevex;

/// <summary>
/// Reply to leaving the guild: on success the player has no guild any more (guild id -1, as the
/// readers test), its guild and members are dropped (the guild window, which shows them, closes), its lucky packets
/// are dropped and the guild red dot is re-checked.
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
        GameManager.gameManager.GuildManager.m_GuildContainerForMem = new GuildContainer();
        UIManager.CloseUI((int)EUIID.EUID_Guild);
        playerData.GuildLuckyPacketList.Clear();
        GameManager.gameManager.UpAndRedPointManager.CheckGuild();
    }
}
