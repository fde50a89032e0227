using Garrevex;

/// <summary>
/// 邀请玩家入盟返回: the result is kept on the guild manager for the guild views.
/// </summary>
public class GC_InvitePlayerGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_InvitePlayerGuild_Ret vMsg = msg as GC_InvitePlayerGuild_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.GuildManager.InvitePlayerGuildResult = vMsg.Result;
    }
}
