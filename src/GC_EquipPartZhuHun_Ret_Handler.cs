/*
 * Replaces the stored ShenBing and BaoShi level lists with the server's copies, then fires
 * Event_EquipZhuHun so views can redraw.
 */
using Garrevex;
using System.Collections.Generic;

public class GC_EquipPartZhuHun_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_EquipPartZhuHun_Ret serverMsg = msg as GC_EquipPartZhuHun_Ret;
        if (serverMsg == null)
        {
            return;
        }


        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // Clearing before AddRange replaces the list wholly. Entries from an earlier reply cannot
        // stay behind if the new list is shorter.
        playerData.EquipShenBingLevel.Clear();
        playerData.EquipShenBingLevel.AddRange(serverMsg.EquipShenBingLevel);


        playerData.EquipBaoShiLevel.Clear();
        playerData.EquipBaoShiLevel.AddRange(serverMsg.EquipBaoShiLevel);


        CEventManager.Instance.FireEvent(EEventType.Event_EquipZhuHun);
       
    }
}
