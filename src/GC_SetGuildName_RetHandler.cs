using Garrevex;

/// <summary>
/// 帮会改名返回
/// </summary>
public class GC_SetGuildName_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SetGuildName_Ret vMsg = msg as GC_SetGuildName_Ret;
        if (vMsg == null)
        {
            return;
        }
        // Name is optional in the reply: null means it was not returned.
        if (vMsg.NameSpecified)
        {
            GameManager.gameManager.GuildManager.SetGuildName(vMsg.Name);
            GameManager.gameManager.PlayerDataPool.GuildName = vMsg.Name;
        }
    }
}
