/*
 * Records the new ShenZhuang level for the packet's Component, refreshes the strengthen view, then
 * reruns the full up-and-red-point check against the updated level.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_ShenZhuangLevelUp_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_ShenZhuangLevelUp_Ret packet = msg as GC_ShenZhuangLevelUp_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.ShenZhuangData.AddLevelData(packet.Component, packet.Level);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenZhuangStrengthenInfo);

        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
