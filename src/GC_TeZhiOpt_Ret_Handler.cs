/*
 * Applies a TeZhi operation reply by dispatching on Type: wear, unwear and level-up each update
 * XingHunData and fire their own refresh events. Any other Type changes nothing, but both TeZhi
 * red-point checks at the end run for every reply.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_TeZhiOpt_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_TeZhiOpt_Ret packet = msg as GC_TeZhiOpt_Ret;

        if (packet == null)
            return;

        switch (packet.Type)
        {
            case (int)ESMDTeZhiOptType.WELTATROTeZhiOT_Wear:
                {
                    // Wearing passes RemoveTeZhiItem along with the worn item and the true flag,
                    // then both the bag and component views refresh.
                    GameManager.gameManager.PlayerDataPool.XingHunData.UpateTeZhiEquip(packet.TeZhiItem, true, packet.RemoveTeZhiItem);

                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiBag);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiComponent);
                }
                break;
            case (int)ESMDTeZhiOptType.WELTATROTeZhiOT_Unwear:
                {
                    // Unwearing uses the false flag and passes null as the removed item.
                    GameManager.gameManager.PlayerDataPool.XingHunData.UpateTeZhiEquip(packet.TeZhiItem, false, null);

                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiBag);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiComponent);
                }
                break;
            case (int)ESMDTeZhiOptType.WELTATROTeZhiOT_Level:
                {
                    // Level-up only updates strengthen data, so the bag view is not refreshed; the
                    // level-up event carries the strengthen data.
                    GameManager.gameManager.PlayerDataPool.XingHunData.UpdateTeZhiStrengthData(packet.StrengthenData);

                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeZhiComponent);
                    CEventManager.Instance.FireEvent(EEventType.Event_OnTeZhiLevelUp, packet.StrengthenData);
                }
                break;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CheckTeZhiRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTeZhiBagRedPoint);
    }
}
