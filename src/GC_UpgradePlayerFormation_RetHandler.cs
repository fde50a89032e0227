using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 帮会阵法升级返回
/// </summary>
public class GC_UpgradePlayerFormation_RetHandler
{
    public static void Execute(object msg)
    {
        GC_UpgradePlayerFormation_Ret vMsg = msg as GC_UpgradePlayerFormation_Ret;
        if (vMsg == null || vMsg.Result != 0)
        {
            return;
        }
        // GuildFormationList holds one level per formation index; a successful upgrade is one
        // level up. The cost comes off through the money sync.
        List<int> formationList = GameManager.gameManager.PlayerDataPool.GuildFormationList;
        if (vMsg.FormationIndex >= 0 && vMsg.FormationIndex < formationList.Count)
        {
            formationList[vMsg.FormationIndex] += 1;
        }
        // The formation panel relabels the item it sent the request for.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowFormation, vMsg.FormationIndex);
    }
}
