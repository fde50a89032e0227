using System.Collections.Generic;
using Garrevex;

/// <summary>
/// Reply to assigning a guild battle spoil (ItemId) to a member (Name): on success the spoil
/// leaves the champion's item list, and the assign panel refreshes (it closes once none is left).
/// </summary>
public class GC_AssignGuildBattleReward_RetHandler
{
    public static void Execute(object msg)
    {
        GC_AssignGuildBattleReward_Ret vMsg = msg as GC_AssignGuildBattleReward_Ret;
        if (vMsg == null)
        {
            return;
        }

        if (vMsg.Result != (int)OpResultType.OPRESULT_SUCC)
        {
            LogModule.DebugLog("GC_AssignGuildBattleReward_Ret: " + vMsg.Result);
            return;
        }

        List<int> itemList = GameManager.gameManager.GuildManager.GuildBattle.Champion.ItemIdList;
        if (itemList != null)
        {
            itemList.Remove(vMsg.ItemId);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshGuildBattleAssign);
    }
}
