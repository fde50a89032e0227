using Garrevex;

/// <summary>
/// 临时加持记录: the guild members of the record go to the guild manager, beside the incantation
/// list, for the record view.
/// </summary>
public class GC_OpenTemporaryIncantationrecord_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OpenTemporaryIncantationrecord_Ret vMsg = msg as GC_OpenTemporaryIncantationrecord_Ret;
        if (vMsg == null)
        {
            return;
        }
        if (vMsg.Result != 0)
        {
            return;
        }
        GameManager.gameManager.GuildManager.SetTemporaryIncantationRecord(vMsg.GuildMemberList);
    }
}
