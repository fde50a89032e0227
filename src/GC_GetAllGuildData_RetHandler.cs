using Garrevex;

/// <summary>
/// Reply to CG_GetAllGuildData: the list of all guilds, kept by GuildManager for the guild list
/// and search.
/// </summary>
public class GC_GetAllGuildData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetAllGuildData_Ret vMsg = msg as GC_GetAllGuildData_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        GameManager.gameManager.GuildManager.SetGuildsData(vMsg.GuildData);
    }
}
