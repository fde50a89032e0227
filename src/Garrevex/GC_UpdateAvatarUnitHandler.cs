/*
 * Stores an updated avatar unit, makes its Id the JumpFittingID, fires the fitting view and unlock
 * events, then reruns the full red-point check.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class GC_UpdateAvatarUnitHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_UpdateAvatarUnit;
            if (vMsg == null)
            {
                return;
            }

            GameManager.gameManager.PlayerDataPool.AvatarData.UpdateAvatarUnit(vMsg.AvatarUnit);
            // Set after UpdateAvatarUnit and before the view event fires.
            GameManager.gameManager.PlayerDataPool.AvatarData.JumpFittingID = vMsg.AvatarUnit.Id;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateFittingView);
            CEventManager.Instance.FireEvent(EEventType.Event_FittingUnLock, vMsg.AvatarUnit.Id);
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        }
    }
}
