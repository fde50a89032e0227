/*
 * For a GC_ReceiveFuLiDaTingReward, fires Event_ReceiveFuLiDaTingReward without reading any field
 * of the message; other arguments fire nothing.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 领取福利大厅奖励
    /// </summary>
    public class GC_ReceiveFuLiDaTingReward_Handler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_ReceiveFuLiDaTingReward;
            if (vMsg == null)
                return;
            CEventManager.Instance.FireEvent(EEventType.Event_ReceiveFuLiDaTingReward);
        }
    }
}
