using Garrevex;

/// <summary>
/// Reply to CG_GetGuildBossData: the guild boss's item count, challenge count, id, state and
/// level, kept on PlayerData where the guild boss view reads them.
/// </summary>
public class GC_GetGuildBossData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetGuildBossData_Ret vMsg = msg as GC_GetGuildBossData_Ret;
        if (vMsg == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.GuildBossItemCount = vMsg.GuildBossItem;
        playerData.GuildBossCount = vMsg.GuildBossCount;
        playerData.GuildBossId = vMsg.GuildBossId;
        playerData.GuildBossState = vMsg.GuildBossState;
        playerData.GuildBossLevel = vMsg.GuildBossLevel;
        GameManager.gameManager.UpAndRedPointManager.CheckGuild();
    }
}
