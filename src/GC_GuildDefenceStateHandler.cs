using Garrevex;

/// <summary>
/// The guild defence state: stage, kill count, exp gained and the next special wave, read by
/// GuildDefenceBattleLogic. NeedOpenUI asks the mini map to switch to the defence panel.
/// </summary>
public class GC_GuildDefenceStateHandler
{
    public static void Execute(object msg)
    {
        GC_GuildDefenceState vMsg = msg as GC_GuildDefenceState;
        if (vMsg == null)
        {
            return;
        }

        GuildDefenceData defence = GameManager.gameManager.GuildManager.GuildDefenceBattle;
        defence.State = vMsg.State;
        defence.KillCount = vMsg.KillCount;
        defence.AddExp = vMsg.AddExp;
        defence.AddHuaShenExp = vMsg.YuanShenExp;
        defence.SpecialNextTime = vMsg.SpecialNextTime;
        defence.IsCheckBegin = vMsg.IsCheckBegin;

        if (vMsg.NeedOpenUI)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OpenGuildDefenceUI);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildDefence);
    }
}
