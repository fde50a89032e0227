/*
 * On a successful attribute claim (result 0), adds the ID to RealmAddAttributeID and fires three
 * refresh events; other results are ignored.
 */
using Garrevex;
using UnityEngine;

public class GC_CombatUpGetAttributeHandler
{
    public static void Execute(object msg)
    {
        GC_CombatUpGetAttribute_Ret combatUpGetAttribute = msg as GC_CombatUpGetAttribute_Ret;
        if (combatUpGetAttribute == null)
        {
            return;
        }
        if (combatUpGetAttribute.result == 0)
        {
            PlayerData pld = GameManager.gameManager.PlayerDataPool;
            // The Contains check keeps the list free of duplicates when the same ID arrives twice.
            if (!pld.RealmAddAttributeID.Contains(combatUpGetAttribute.ID))
            {
                pld.RealmAddAttributeID.Add(combatUpGetAttribute.ID);
            }
            // Only the first of the three events carries the ID.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAnalyzeItemState, combatUpGetAttribute.ID);
            CEventManager.Instance.FireEvent(EEventType.Event_InitCombatUpReward);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAllTargetAnalyzeItem);
        }
    }
}
