/*
 * Passes the server-confirmed auto-accept flag for guild applications to GuildManager; this
 * handler fires no event.
 */
using Garrevex;

/// <summary>
/// 设置帮会自动接受申请返回
/// </summary>
public class GC_SetGuildAutoAccept_RetHandler
{
    public static void Execute(object msg)
    {
        GC_SetGuildAutoAccept_Ret vMsg = msg as GC_SetGuildAutoAccept_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.GuildManager.SetGuildAutoAccept(vMsg.IsAutoAccept);
    }
}
