using Garrevex;

/// <summary>
/// 临时加持返回: the result is kept on the guild manager beside the incantation list.
/// </summary>
public class GC_TemporaryIncantation_RetHandler
{
    public static void Execute(object msg)
    {
        GC_TemporaryIncantation_Ret vMsg = msg as GC_TemporaryIncantation_Ret;
        if (vMsg == null)
        {
            return;
        }
        GameManager.gameManager.GuildManager.TemporaryIncantationResult = vMsg.Result;
    }
}
