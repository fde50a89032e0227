/*
 * Applies the server's ShouHuangXi activation result. ShenShouData is rebuilt from the packet
 * first, so the level-up event, the ShenShou red-point check and the red-point refresh event all
 * read the updated data.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class GC_ActiveShouHuangXi_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ActiveShouHuangXi_Ret packet = msg as GC_ActiveShouHuangXi_Ret;

        if (packet == null)
            return;

        GameManager.gameManager.PlayerDataPool.ShenShouData.InitShouHuangXiData(packet);
        CEventManager.Instance.FireEvent(EEventType.Event_ShouHuangXiLevelUp);

        GameManager.gameManager.UpAndRedPointManager.CheckShenShou();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShouHuangXiRedPoint);
    }
}
