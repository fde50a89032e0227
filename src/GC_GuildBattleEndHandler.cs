using Garrevex;

/// <summary>
/// The guild battle is over: the winner, the rewards and the ranking are kept as the battle's end
/// info, which GuildBattleEndUILogic shows.
/// </summary>
public class GC_GuildBattleEndHandler
{
    public static void Execute(object msg)
    {
        GC_GuildBattleEnd vMsg = msg as GC_GuildBattleEnd;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.GuildManager.GuildBattle.EndInfo = vMsg;
    }
}
