using Garrevex;

/// <summary>
/// The player this one invited into the guild (Name) answered. A member who agrees comes with
/// GC_AddPlayerGuild_Ret; the answer has no client text, so it is only logged.
/// </summary>
public class GC_AgreeInviteGuildToPlayer_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AgreeInviteGuildToPlayer_Ret vMsg = msg as GC_AgreeInviteGuildToPlayer_Ret;
        if (vMsg == null)
        {
            return;
        }
        LogModule.DebugLog("GC_AgreeInviteGuildToPlayer_Ret: " + vMsg.Name + " " + vMsg.AgreeJoin);
    }
}
