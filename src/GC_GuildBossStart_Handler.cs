using Garrevex;

/// <summary>
/// 战盟Boss开启通知: the flag is kept in PlayerData and, once the boss is on, the boss data is asked
/// for again (as after starting it oneself), whose answer refreshes the guild red points.
/// </summary>
public class GC_GuildBossStart_Handler
{
    public static void Execute(object msg)
    {
        GC_GuildBossStart vMsg = msg as GC_GuildBossStart;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.IsStartGuildBoss = vMsg.IsStartGuildBoss;
        if (vMsg.IsStartGuildBoss)
        {
            NetworkSystem.Instance.SendMessage(new CG_GetGuildBossData());
        }
    }
}
