using Garrevex;

/// <summary>
/// The guild battle's score board: points, guilds and player counts of both camps and whether the
/// battle has begun. GuildBattlePointUILogic redraws from the GuildBattle data.
/// </summary>
public class GC_GuildBattlePointHandler
{
    public static void Execute(object msg)
    {
        GC_GuildBattlePoint vMsg = msg as GC_GuildBattlePoint;
        if (vMsg == null)
        {
            return;
        }

        GuildBattleData battle = GameManager.gameManager.GuildManager.GuildBattle;
        battle.RedPoint = vMsg.RedPoint;
        battle.BluePoint = vMsg.BluePoint;
        battle.MaxPoint = vMsg.MaxPoint;
        battle.RedGuildGuid = vMsg.RedGuild;
        battle.BlueGuildGuid = vMsg.BlueGuild;
        battle.RedPlayerCount = vMsg.RedCount;
        battle.BluePlayerCount = vMsg.BlueCount;
        battle.IsGuildBattleBegin = vMsg.IsBegin;
        CEventManager.Instance.FireEvent(EEventType.Event_GuildBattleUpdateInfo);
    }
}
