using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 吃鸡玩家列表: the parallel lists (guid, name, combat power, world, kills, dead, 入魔) become one
/// ChiJiPlayerInfo per player in PlayerData.ChiJiPlayerList, which the name boards read to tell a
/// running battle.
/// </summary>
public class GC_InitChiJiPlayerList_Handler
{
    public static void Execute(object msg)
    {
        GC_InitChiJiPlayerList vMsg = msg as GC_InitChiJiPlayerList;
        if (vMsg == null)
        {
            return;
        }
        List<ChiJiPlayerInfo> playerList = GameManager.gameManager.PlayerDataPool.ChiJiPlayerList;
        playerList.Clear();
        for (int i = 0; i < vMsg.PlayerGuid.Count; i++)
        {
            ChiJiPlayerInfo info = new ChiJiPlayerInfo();
            info.Guid = vMsg.PlayerGuid[i];
            info.Name = i < vMsg.PlayerName.Count ? vMsg.PlayerName[i] : string.Empty;
            info.CombatPower = i < vMsg.PlayerCombatPower.Count ? vMsg.PlayerCombatPower[i] : 0;
            info.WorldName = i < vMsg.PlayerWorldName.Count ? vMsg.PlayerWorldName[i] : string.Empty;
            info.KillNum = i < vMsg.PlayerKillNum.Count ? vMsg.PlayerKillNum[i] : 0;
            info.IsDie = i < vMsg.PlayerIsDie.Count && vMsg.PlayerIsDie[i];
            info.IsRuMo = i < vMsg.PlayerIsRuMo.Count && vMsg.PlayerIsRuMo[i];
            playerList.Add(info);
        }
    }
}
