using Garrevex;

/// <summary>
/// Reply to CG_RequestGuildBattleInfo: the battle's state, the entered guilds (guid and name, in
/// the same order) and the rounds. The guild battle panels redraw on Event_RetRequestGuildBattleInfo.
/// </summary>
public class GC_GuildBattleInfoHandler
{
    public static void Execute(object msg)
    {
        GC_GuildBattleInfo vMsg = msg as GC_GuildBattleInfo;
        if (vMsg == null)
        {
            return;
        }

        GuildBattleData battle = GameManager.gameManager.GuildManager.GuildBattle;
        battle.State = (EGuildBattleState)vMsg.State;

        battle.GuildBattleGuidDic.Clear();
        int count = vMsg.GuildList.Count < vMsg.GuildName.Count ? vMsg.GuildList.Count : vMsg.GuildName.Count;
        for (int i = 0; i < count; i++)
        {
            battle.GuildBattleGuidDic[vMsg.GuildList[i]] = vMsg.GuildName[i];
        }

        battle.RoundList.Clear();
        if (vMsg.RoundList != null)
        {
            battle.RoundList.AddRange(vMsg.RoundList);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_RetRequestGuildBattleInfo);
    }
}
