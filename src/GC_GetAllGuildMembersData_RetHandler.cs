using Garrevex;
using UnityEngine;

/// <summary>
/// Reply to CG_GetAllGuildMembersData: the player's own guild with its members, sent in stages.
/// GuildManager keeps it as the member container and sets the guild id, name and position; the last
/// stage (or a single answer, stage 0) shows the members in the open guild window, or opens it (the
/// guild buttons leave it to this reply) unless the members were asked for a list of another window
/// (GuildManager.OpenMark, which the team and greeting card pages set before their ask).
/// </summary>
public class GC_GetAllGuildMembersData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetAllGuildMembersData_Ret vMsg = msg as GC_GetAllGuildMembersData_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC || vMsg.GuildData == null)
        {
            GameManager.gameManager.GuildManager.OpenMark = false;
            return;
        }

        GuildManager guildManager = GameManager.gameManager.GuildManager;
        guildManager.SetGuildMemberData(vMsg);
        guildManager.SetGuildRedPoints();
        if (vMsg.Stage != 1)
        {
            GameObject window = UIManager.GetUIByUIInfo((int)EUIID.EUID_Guild);
            if (window != null)
            {
                ComponentFactory.Inst.GetComponent<GuildListPanel>(window).ShowGuild();
            }
            else if (!guildManager.OpenMark)
            {
                UIManager.ShowUI((int)EUIID.EUID_Guild);
            }
            guildManager.OpenMark = false;
        }
    }
}
