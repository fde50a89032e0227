/*
 * Applies the StarSoul level and experience the server reports for a GuaJi TunShi. A personal
 * system chat line is posted only when the packet both carries and sets bSendMessage.
 */
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games.GlobeDefine;

class GC_EquipTunSHiByGuaJi_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_EquipTunSHiByGuaJi_Ret packet = msg as GC_EquipTunSHiByGuaJi_Ret;

        if (packet == null)
            return;

        StarSoulData starSoulData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        if (starSoulData == null)
            return;

        starSoulData.SetLevelAnExp(packet.CurLvl, packet.CurExp);

        // The chat line carries the equip count, the gained experience and the new level, in that
        // order.
        if (packet.bSendMessageSpecified && packet.bSendMessage)
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.SystemShout_TunShi, packet.EquipCount, packet.TunShiExp, packet.CurLvl);
    }
}
