using Garrevex;

/// <summary>
/// A guild invites this player. The invite goes to the function-event list as event type 4, which
/// TipInvite shows.
/// </summary>
public class GC_InviteGuildToPlayer_RetHandler
{
    public static void Execute(object msg)
    {
        GC_InviteGuildToPlayer_Ret vMsg = msg as GC_InviteGuildToPlayer_Ret;
        if (vMsg == null)
        {
            return;
        }

        // Already in a guild: there is nothing to accept.
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
        {
            return;
        }

        if (GameManager.gameManager.FuncEventManager.IsContainsCurList(4))
        {
            GameManager.gameManager.FuncEventManager.UpdateCurList_Common(4, vMsg);
        }
        else
        {
            GameManager.gameManager.FuncEventManager.AddCacheEventQueue(4, vMsg);
        }
    }
}
