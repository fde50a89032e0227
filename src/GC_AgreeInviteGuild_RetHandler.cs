using Garrevex;

/// <summary>
/// Reply to this player's answer to a guild invitation (result code only). Joining itself arrives
/// as GC_AddPlayerGuild_Ret; a failure code has no client text, so it is only logged.
/// </summary>
public class GC_AgreeInviteGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AgreeInviteGuild_Ret vMsg = msg as GC_AgreeInviteGuild_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_AgreeInviteGuild_Ret: " + vMsg.Result);
        }
    }
}
