/*
 * Hands the message's full KingMsgList to ChatManager.InitKingMessage, then fires
 * Event_UpdateKingMessage and Event_GetAllDanMu, in that order, after the list is stored.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class GC_KingMessage_Ret_Handler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_KingMessage_Ret;
            if (vMsg == null)
            {
                return;
            }

            GameManager.gameManager.ChatManager.InitKingMessage(vMsg.KingMsgList);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateKingMessage);
            CEventManager.Instance.FireEvent(EEventType.Event_GetAllDanMu);
        }
    }
}
