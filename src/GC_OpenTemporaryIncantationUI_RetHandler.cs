using Garrevex;

/// <summary>
/// 临时加持界面数据: the members' incantation requests go to the guild manager, where the
/// donation answer replaces them the same way and the guild views read them.
/// </summary>
public class GC_OpenTemporaryIncantationUI_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OpenTemporaryIncantationUI_Ret vMsg = msg as GC_OpenTemporaryIncantationUI_Ret;
        if (vMsg == null)
        {
            return;
        }
        if (vMsg.Result != 0)
        {
            return;
        }
        GameManager.gameManager.GuildManager.SetTemporaryIncantationList(vMsg.TemporaryIncantationUnit);
    }
}
