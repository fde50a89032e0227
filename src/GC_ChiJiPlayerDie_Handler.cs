using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 吃鸡：a player (DiePlayerGuild) was killed by KillPlayerGuid. The arena's player list marks
/// the dead player and counts the kill for the killer.
/// </summary>
public class GC_ChiJiPlayerDie_Handler
{
    public static void Execute(object msg)
    {
        GC_ChiJiPlayerDie vMsg = msg as GC_ChiJiPlayerDie;
        if (vMsg == null)
        {
            return;
        }

        List<ChiJiPlayerInfo> playerList = GameManager.gameManager.PlayerDataPool.ChiJiPlayerList;
        for (int i = 0; i < playerList.Count; i++)
        {
            ChiJiPlayerInfo info = playerList[i];
            if (info == null)
            {
                continue;
            }
            if (info.Guid == vMsg.DiePlayerGuild)
            {
                info.IsDie = true;
            }
            else if (vMsg.KillPlayerGuidSpecified && info.Guid == vMsg.KillPlayerGuid)
            {
                info.KillNum++;
            }
        }
    }
}
