/*
 * Passes the message's equip fusion data to PlayerDataPool. It then fires the global red-point
 * check, the fusion data update and the fusion red-point check, in that order, all after the
 * store.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_EquipFusionHandler
{
    public static void Execute(object msg)
    {
        GC_EquipFusion gc_EquipFusion = msg as GC_EquipFusion;
        if (gc_EquipFusion == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.UpdateEquipFusionData(gc_EquipFusion.EquipFusionData);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateFusionData, null);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckEquipFusionRedPoint, null);
    }
}
