using Garrevex;

/// <summary>
/// A battlefield (qing xuan) boss progress update: stores the red and blue camps' total damage
/// where the boss target board compares them, stores the damage ranking and the player's own
/// damage for the boss, and refreshes the damage panel.
/// </summary>
public class GC_BossBattlefieldInfoHandler
{
    public static void Execute(object msg)
    {
        GC_BossBattlefieldInfo packet = msg as GC_BossBattlefieldInfo;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.CSQingXuanData.RedDamage = packet.RedDamage;
        playerData.CSQingXuanData.BlueDamage = packet.BlueDamage;
        playerData.WorldBossData.SetQXDamageList(packet.WorldBossId, packet.RankList, packet.MyDamage);

        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateWorldBossDamage, packet.WorldBossId);
    }
}
