/*
 * Reacts to the result of buying more entries for a copy scene: a failed purchase does nothing,
 * scene 1200 gets its own tip and panel event, and any other scene gets tip 24007, a refresh event
 * and, when its Tab_CopySceneLimit row exists, a UI init event.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 返回购买副本次数
    /// </summary>
    public class GC_BuyCopySceneCout_Ret_Handler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_BuyCopySceneCount_Ret;
            if (vMsg == null)
            {
                return;
            }

            if (vMsg.IsSuccess)
            {
                // Scene 1200 returns early, skipping tip 24007 and both generic events below.
                if (vMsg.CopySceneId == 1200)
                {
                    //添加购买成功飘字
                    if (!GameManager.gameManager.FriendManager.GetPartnerOnlineState())
                    {
                        MessageTipManager.ShowTips(2030477);
                    }
                    else
                    {
                        MessageTipManager.ShowTips(2030478);
                    }
                    
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryCopyScenePanelInfo);
                    return;
                }

                MessageTipManager.ShowTips(24007);
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateAfterBuyCopySceneCount);
                // A missing table row only skips the init event; the tip and refresh event have
                // already fired.
                var vCopyScene = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vMsg.CopySceneId);
                if (vCopyScene != null)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, vCopyScene);
                }
            }
        }
    }
}
