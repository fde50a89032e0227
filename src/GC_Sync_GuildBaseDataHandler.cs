/*
 * Merges a guild base sync into PlayerData: id, name, position, scene instance, level and both
 * contributions are written when sent, one money event covers the contributions, capital goes to
 * GuildManager, and the alert drives the red points.
 */
using Garrevex;

/// <summary>
/// 玩家帮会基础数据同步（帮会、职位、贡献、提醒）
/// </summary>
public class GC_Sync_GuildBaseDataHandler
{
    public static void Execute(object msg)
    {
        GC_Sync_GuildBaseData vMsg = msg as GC_Sync_GuildBaseData;
        if (vMsg == null)
        {
            return;
        }
        // Every field is optional; only those sent replace the stored values.
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        if (vMsg.GuildIdSpecified)
        {
            playerData.GuildId = vMsg.GuildId;
        }
        if (vMsg.GuildNameSpecified)
        {
            playerData.GuildName = vMsg.GuildName;
        }
        if (vMsg.GuildPositionSpecified)
        {
            playerData.GuildPosition = vMsg.GuildPosition;
        }
        if (vMsg.GuildSceneInstIdSpecified)
        {
            playerData.GuildSceneInstId = vMsg.GuildSceneInstId;
        }
        if (vMsg.GuildLevelSpecified)
        {
            playerData.GuildLevel = vMsg.GuildLevel;
        }
        if (vMsg.CurContributeSpecified)
        {
            playerData.CurrentGuildContribute = vMsg.CurContribute;
        }
        if (vMsg.FrozenContributeSpecified)
        {
            playerData.FrozenContribute = vMsg.FrozenContribute;
        }
        // One event covers both contribution fields, so it fires at most once per message.
        if (vMsg.CurContributeSpecified || vMsg.FrozenContributeSpecified)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildMoney);
        }
        // Capital is stored only when the guild container exists; a capital sent before that is
        // dropped.
        if (vMsg.GuildCapitalSpecified && GameManager.gameManager.GuildManager.GuildContainerForMem != null)
        {
            GameManager.gameManager.GuildManager.SetGuildCapital(vMsg.GuildCapital);
        }
        if (vMsg.GuildAlertSpecified)
        {
            // Same handling as the login data: the switch and guild buttons show the member and
            // group alerts.
            playerData.GuildAlert = vMsg.GuildAlert;
            // The switch UI red point is on when either alert is set, e.g. MemberAlert false and
            // GroupAlert true gives true.
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, vMsg.GuildAlert.MemberAlert || vMsg.GuildAlert.GroupAlert);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnGuildBtn);
        }
    }
}
