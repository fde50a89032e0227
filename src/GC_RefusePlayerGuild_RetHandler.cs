using Garrevex;

/// <summary>
/// 拒绝入帮申请返回：带回最新的申请列表
/// </summary>
public class GC_RefusePlayerGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_RefusePlayerGuild_Ret vMsg = msg as GC_RefusePlayerGuild_Ret;
        if (vMsg == null)
        {
            return;
        }
        GuildManager guildManager = GameManager.gameManager.GuildManager;
        // The list is the server's current one whatever the result, so it always replaces ours.
        guildManager.SetGuildProposers(vMsg.Proposers);
        if (guildManager.CurGuild != null)
        {
            guildManager.SetGuildRedPoints();
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnGuildBtn);
    }
}
