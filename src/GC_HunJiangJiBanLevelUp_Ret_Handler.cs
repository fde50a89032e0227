/*
 * Records a JiBan level-up. StarSoulData stores the new level for the Id, then the tab red point,
 * StarSoul info and HunJiang yoke info events fire, with the last two carrying the Id so listeners
 * can refresh that entry.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_HunJiangJiBanLevelUp_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_HunJiangJiBanLevelUp_Ret packet = msg as GC_HunJiangJiBanLevelUp_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.StarSoulData.AddYokeData(packet.Id, packet.Level);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateStarSoulInfo, packet.Id);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateHunJiangYokeInfo, packet.Id);
    }
}
