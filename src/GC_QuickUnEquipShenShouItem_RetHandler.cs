/*
 * Applies a quick unequip of a ShenShou by Id in ShenShouData and announces it. It then reruns the
 * ShenShou red-point check before firing the red-point refresh event, so listeners read the
 * updated flags.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_QuickUnEquipShenShouItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_QuickUnEquipShenShouItem_Ret packet = msg as GC_QuickUnEquipShenShouItem_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.ShenShouData.QuickUnEquipShenShouItem(packet.Id);

        CEventManager.Instance.FireEvent(EEventType.Event_QuickUnEquipShenShou);

        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenShouRedPoint);
    }
}
