/*
 * Stores an activated collection unit as the current one, then replaces the equip collection list
 * entry with the same JieLevel and fires an update event.
 */
using Garrevex;
public class GC_CollectActivate_RetHandler
{
    public static void Execute(object msg)
    {
        GC_CollectActivate_Ret gc_CollectActivate_Ret = msg as Garrevex.GC_CollectActivate_Ret;
        if (gc_CollectActivate_Ret == null) {
            return;
        }
        GameManager.gameManager.PlayerDataPool.EquipCollData.CurentColletUnit = gc_CollectActivate_Ret.CollectInfo;
        // Only the first entry with the matching JieLevel is replaced; if none matches, the list
        // stays as it was.
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.EquipCollData.EquipCollectList.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.EquipCollData.EquipCollectList[i].JieLevel == gc_CollectActivate_Ret.CollectInfo.JieLevel)
            {
                GameManager.gameManager.PlayerDataPool.EquipCollData.EquipCollectList[i] = gc_CollectActivate_Ret.CollectInfo;
                break;
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_EquipCollectUpdate, null);
    }
}
