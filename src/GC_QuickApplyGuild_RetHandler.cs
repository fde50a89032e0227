using Garrevex;

/// <summary>
/// Reply to a quick guild application: the guilds applied to join the player's application list.
/// </summary>
public class GC_QuickApplyGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_QuickApplyGuild_Ret vMsg = msg as GC_QuickApplyGuild_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        for (int i = 0; i < vMsg.GuildId.Count; i++)
        {
            if (!playerData.ApplyGuildId.Contains(vMsg.GuildId[i]))
            {
                playerData.ApplyGuildId.Add(vMsg.GuildId[i]);
            }
        }
    }
}
