/*
 * Handles a sweep result message: fires Event_UpdateAfterBuyCopySceneCount, opens UI 229, and
 * fills a JSON object from ChanConnector with the scene's SceneId before sending it through
 * SdkEvent.Dot.
 */
using Garrevex;
using UnityEngine;
using LitJson;

namespace Garrevex
{
    /// <summary>
    /// 玩家返回扫荡战斗结算数据
    /// </summary>
    public class GC_MopUpCopyScene_Ret_Handler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_MopUpCopyScene_Ret;
            if (vMsg == null)
            {
                return;
            }
            
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAfterBuyCopySceneCount);

            // Event_InitAfterMopUpUI with the message fires from the ShowUI callback, not
            // immediately.
            UIManager.ShowUI(229, (bSync, vParams) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitAfterMopUpUI, vMsg);
            });

            var data = ChanConnector.GetJsonData();
            data["event_type"] = "EventStageQuickPass";
            data["StageID"] = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vMsg.CopySceneId).SceneId + "";
            data["PassNum"] = 0 + "";
            SdkEvent.Dot(data);
        }
    }
}
