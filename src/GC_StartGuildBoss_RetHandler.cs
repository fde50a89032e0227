using Garrevex;

/// <summary>
/// 开启帮会boss返回
/// </summary>
public class GC_StartGuildBoss_RetHandler
{
    public static void Execute(object msg)
    {
        GC_StartGuildBoss_Ret vMsg = msg as GC_StartGuildBoss_Ret;
        if (vMsg == null || vMsg.Result != 0)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.GuildBossId = vMsg.GuildBossId;
        // The boss panel's numbers (count, state, level) come back with the guild boss data.
        NetworkSystem.Instance.SendMessage(new CG_GetGuildBossData());
    }
}
