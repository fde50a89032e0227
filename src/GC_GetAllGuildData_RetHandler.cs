using Garrevex;
using UnityEngine;

/// <summary>
/// Reply to CG_GetAllGuildData: the list of all guilds, kept by GuildManager for the guild list
/// and search, and shown by the guild window that asked it.
/// </summary>
public class GC_GetAllGuildData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetAllGuildData_Ret vMsg = msg as GC_GetAllGuildData_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        GameManager.gameManager.GuildManager.SetGuildsData(vMsg.GuildData);
        GameObject window = UIManager.GetUIByUIInfo((int)EUIID.EUID_GuildListPanel);
        if (window != null)
        {
            ComponentFactory.Inst.GetComponent<GuildListPanel>(window).ShowGuildList();
        }
    }
}
