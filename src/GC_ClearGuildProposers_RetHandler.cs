using Garrevex;

/// <summary>
/// The guild's application list was cleared (result 0): empties the stored applicants and
/// refreshes the guild button's red point.
/// </summary>
public class GC_ClearGuildProposers_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ClearGuildProposers_Ret packet = msg as GC_ClearGuildProposers_Ret;
        if (packet == null)
        {
            return;
        }

        if (packet.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }
        GameManager.gameManager.GuildManager.SetGuildProposersClear();
        GameManager.gameManager.GuildManager.SetGuildRedPoints();
    }
}
