/*
 * Applies a confirmed fitting change: updates FittingManager with the type and Id, fires the node
 * event, stores the Id as JumpFittingID, fires the view event and shows tip 8804.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class GC_SetAvatar_RetHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_SetAvatar_Ret;
            if (vMsg == null)
            {
                return;
            }

            Singleton<FittingManager>.Instance.UpdateFittingId((EFittingType)vMsg.FittingType, vMsg.FittingId);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateFittingNode, vMsg.FittingType, vMsg.FittingId);
            // Set before Event_UpdateFittingView fires.
            GameManager.gameManager.PlayerDataPool.AvatarData.JumpFittingID = vMsg.FittingId;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateFittingView);
            MessageTipManager.ShowTips(8804);
        }
    }
}
