using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// Reply to a guild application (chat link or guild list): on success the guild named in the
/// reply goes to the player's application list, which the guild list reads to mark it applied
/// (an open list is shown again).
/// </summary>
public class GC_ApplyPlayerGuild_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ApplyPlayerGuild_Ret vMsg = msg as GC_ApplyPlayerGuild_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_ApplyPlayerGuild_Ret: " + vMsg.Result);
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        foreach (KeyValuePair<long, GuildMemberUnit> pair in GameManager.gameManager.GuildManager.GuildDict)
        {
            if (pair.Value != null && pair.Value.GuildName == vMsg.GuildName)
            {
                if (!playerData.ApplyGuildId.Contains(pair.Key))
                {
                    playerData.ApplyGuildId.Add(pair.Key);
                }
                break;
            }
        }
        GameObject window = UIManager.GetUIByUIInfo((int)EUIID.EUID_GuildListPanel);
        if (window != null)
        {
            ComponentFactory.Inst.GetComponent<GuildListPanel>(window).ShowGuildList();
        }
    }
}
