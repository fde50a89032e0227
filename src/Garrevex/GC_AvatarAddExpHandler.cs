/*
 * Stores the avatar level and experience from the message, fires an experience event, and shows
 * the level-up display when the level rose.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class GC_AvatarAddExpHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_AvatarAddExp;
            if (vMsg == null)
            {
                return;
            }

            // Captured before SetLevelAndExp, so old level 3 against new level 4 opens UI 44,
            // while 4 against 4 does not.
            int vOldLevel = GameManager.gameManager.PlayerDataPool.AvatarData.AvatarLevel;
            GameManager.gameManager.PlayerDataPool.AvatarData.SetLevelAndExp(vMsg.Level, vMsg.Exp);
            CEventManager.Instance.FireEvent(EEventType.Event_AddAvatarExp, vMsg.IsDecompose);
            if (vOldLevel < GameManager.gameManager.PlayerDataPool.AvatarData.AvatarLevel)
            {
                UIManager.ShowUI(44, LevelUpLabelLogic.OnShowUI, true);
            }
        }
    }
}
