using Garrevex;

/// <summary>
/// Reply to CG_GetGuildProposers: the players asking to join; they replace the stored list and
/// the member alert follows it.
/// </summary>
public class GC_GetGuildProposers_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetGuildProposers_Ret vMsg = msg as GC_GetGuildProposers_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        GuildManager guildManager = GameManager.gameManager.GuildManager;
        if (guildManager.CurGuild == null)
        {
            return;
        }
        guildManager.SetGuildProposersClear();
        guildManager.SetGuildProposers(vMsg.Proposers);
        guildManager.SetGuildRedPoints();
    }
}
