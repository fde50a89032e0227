using Garrevex;

/// <summary>
/// 战盟喇叭返回: the horn panel stays open after sending until the server answers; a horn that went
/// out (status 0) closes it.
/// </summary>
public class GC_GuildHorn_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_GuildHorn_Ret vMsg = msg as GC_GuildHorn_Ret;
        if (vMsg == null)
        {
            return;
        }
        if (vMsg.Ret_Type != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }
        UIManager.CloseUI(UIInfo.GuildHornUI);
    }
}
