/*
 * Marks a HunJiang ShangZhen slot as unlocked with the packet's active state, then tells the
 * battle view which slot Index changed.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_UnLockHunJiangShangZhen_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_UnLockHunJiangShangZhen_Ret packet = msg as GC_UnLockHunJiangShangZhen_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.StarSoulData.AddShangZhenUnitData(packet.Index, packet.IsActive);

        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateHunJiangBattleUnlockInfo, packet.Index);
    }
}
