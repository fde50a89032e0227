/*
 * Stores a broadcast king message in ChatManager under the target king's GUID, then fires a
 * general king-message update and a danmu event.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 广播国王留言
    /// </summary>
    public class GC_BroadCastKingMsg_Ret_Handler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_BroadCastKingMsg_Ret;
            if (vMsg == null)
            {
                return;
            }

            GameManager.gameManager.ChatManager.UpdateKingMessage(vMsg.TargetKingGuid, vMsg.Message);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateKingMessage);
            // The danmu event carries only the inner Message text, not the whole message object.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateDanMu, vMsg.TargetKingGuid, vMsg.Message.Message);
        }
    }
}
