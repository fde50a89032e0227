/*
 * Copies the StarSoul level and current experience from a TunShi reply into StarSoulData, then
 * fires the attribute refresh and reruns the full up-and-red-point check. A missing StarSoulData
 * drops the packet.
 */
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games.GlobeDefine;

class GC_EquipTunShi_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_EquipTunShi_Ret packet = msg as GC_EquipTunShi_Ret;

        if (packet == null)
            return;

        StarSoulData starSoulData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        if (starSoulData == null)
            return;

        starSoulData.SetLevelAnExp(packet.StarSoulLevel, packet.StarSoulCurExp);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulAttr);

        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
    }
}
