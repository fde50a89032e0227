/*
 * Stores the player's remaining flower and bomb counts from the message and fires the matching
 * update events, choosing which counts to take from Type.
 */
using System;
using Garrevex;

namespace Garrevex
{
    public class GC_MoBaiSkillCD_Ret_Handler
    {
        public static void Execute(object msg)
        {
            GC_MoBaiSkillCD_Ret vMsg = msg as GC_MoBaiSkillCD_Ret;
            if (vMsg == null)
            {
                return;
            }

            // Any other Type leaves both counts unchanged; only the fields its case names are read
            // from the message.
            switch (vMsg.Type)
            {
                // Flower only: BombCount is left as it was, and tip 2003126 follows the update
                // event.
                case (int) EGCMoBaiSkillType.Type_Add_Flower:
                    GameManager.gameManager.PlayerDataPool.FlowerCount = vMsg.FlowerCount;
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMoBaiFlower);
                    MessageTipManager.ShowTips(2003126);
                    break;
                case (int) EGCMoBaiSkillType.Type_Add_Bomb:
                    GameManager.gameManager.PlayerDataPool.BombCount = vMsg.BombCount;
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMoBaiBomb);
                    MessageTipManager.ShowTips(2003126);
                    break;
                // Both counts are stored before either event fires; this case shows no tip.
                case (int) EGCMoBaiSkillType.Type_Add_FlowerBomb:
                    GameManager.gameManager.PlayerDataPool.FlowerCount = vMsg.FlowerCount;
                    GameManager.gameManager.PlayerDataPool.BombCount = vMsg.BombCount;
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMoBaiFlower);
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMoBaiBomb);
                    break;
            }
        }
    }
}
