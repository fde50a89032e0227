/*
 * Places a HunJiang into a ShangZhen slot from the server's reply and optionally updates a second
 * slot named by ChangeIndex. It then notifies the battle-info view with the slot index and id. The
 * SuiCong check runs only when the slot was empty before this reply.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_HunJiangShangZhen_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_HunJiangShangZhen_Ret packet = msg as GC_HunJiangShangZhen_Ret;

        if (packet == null)
            return;

        bool bFirstEquip = false;
        WELTATROHunJiangShangZhenUnit curShangZhenUnit = GameManager.gameManager.PlayerDataPool.StarSoulData.GetShangZhenUnit(packet.Index);
        if (curShangZhenUnit != null)
        {
            // Empty means a HunJiangId of zero or below. If the slot is not found, bFirstEquip
            // stays false and no check runs.
            bFirstEquip = curShangZhenUnit.HunJiangId <= 0;
            curShangZhenUnit.HunJiangId = packet.Id;
        }

        // Applied only when the packet carries ChangeIndex; ChangeId is then recorded for that
        // slot.
        if (packet.ChangeIndexSpecified)
            GameManager.gameManager.PlayerDataPool.StarSoulData.AddShangZhenUnitData(packet.ChangeIndex, packet.ChangeId);

        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_UpdateHunJiangBattleInfo, packet.Index, packet.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint);

        if (bFirstEquip)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckSuiCong();
        }
    }
}
