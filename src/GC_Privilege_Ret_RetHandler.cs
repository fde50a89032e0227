/*
 * Stores the reply's privilege list and TianZun card daily gift in the player data pool. It then
 * fires the privilege-data event and the UpdateMoYuZhuanHuaLv event.
 */
using Garrevex;
using UnityEngine;

public class GC_Privilege_Ret_RetHandler
{
    public static void Execute(object msg)
    {
        GC_Privilege_Ret gc_Privilege_Ret = msg as Garrevex.GC_Privilege_Ret;
        if (gc_Privilege_Ret == null) {
            return;
        }
        GameManager.gameManager.PlayerDataPool.PrivilegeUnitList = gc_Privilege_Ret.PrivilegeList;
        GameManager.gameManager.PlayerDataPool.TianZunCardDailyGift = gc_Privilege_Ret.DailyGift;
        CEventManager.Instance.FireEvent(EEventType.Event_RecvPrivilegeData, null);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMoYuZhuanHuaLv, null);
    }
}
