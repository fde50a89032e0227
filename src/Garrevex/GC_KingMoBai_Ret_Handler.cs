/*
 * Plays a king-worship effect between a player object and a king object, choosing the effect from
 * the message Type.
 */
namespace Garrevex
{
    using System;
    using UnityEngine;

    public class GC_KingMoBai_Ret_Handler
    {
        public static void Execute(object msg)
        {
            GC_KingMoBai_Ret vMsg = msg as GC_KingMoBai_Ret;
            if (vMsg == null)
            {
                return;
            }

            // Only the flower and bomb types map to an EKingMoBaiType; any other Type, including
            // Type_Add_FlowerBomb, plays nothing.
            switch (vMsg.Type)
            {
                case (int) EGCMoBaiSkillType.Type_Add_Flower: //献花
                    GameManager.gameManager.KingMoBaiEffect(vMsg.TargetPlayerObjId, vMsg.TargetKingObjId,
                        EKingMoBaiType.Type_Flower);
                    break;
                case (int) EGCMoBaiSkillType.Type_Add_Bomb: //扔炸弹
                    GameManager.gameManager.KingMoBaiEffect(vMsg.TargetPlayerObjId, vMsg.TargetKingObjId,
                        EKingMoBaiType.Type_Bomb);
                    break;
            }
        }
    }
}
