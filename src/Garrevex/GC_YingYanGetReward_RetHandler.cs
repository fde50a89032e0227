/*
 * For a GC_YingYanGetReward_Ret, fires Event_YingYanUpdateRewards without reading any message
 * field; any other argument returns without firing it.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 领取奖励返回
    /// </summary>
    public class GC_YingYanGetReward_RetHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_YingYanGetReward_Ret;
            if (vMsg == null)
            {
                return;
            }

            CEventManager.Instance.FireEvent(EEventType.Event_YingYanUpdateRewards);
        }
    }
}
