/*
 * For a GC_DelAvatarUnit, removes the unit with its AvatarId from the player's AvatarData, then
 * fires Event_UpdateFittingView after the removal.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class GC_DelAvatarUnitHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_DelAvatarUnit;
            if (vMsg == null)
            {
                return;
            }

            GameManager.gameManager.PlayerDataPool.AvatarData.DelAvatarUnit(vMsg.AvatarId);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateFittingView);
        }
    }
}
