/*
 * Forwards the whole ShenZhuang compound reply to listeners as an event argument, without touching
 * stored player data here.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_ShenZhuangCompound_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_ShenZhuangCompound_Ret packet = msg as GC_ShenZhuangCompound_Ret;

        if (packet == null)
            return;

        CEventManager.Instance.FireEvent<GC_ShenZhuangCompound_Ret>(EEventType.Event_UpdateShenZhuangCompound, packet);
    }
}
