/*
 * For a GC_AuctionDealRecord_Ret, forwards its DealRecord to AuctionManager.OnGetDeadRecord; an
 * argument of any other type returns without effect.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 拍卖成交记录返回
    /// </summary>
    public class GC_AuctionDealRecord_RetHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_AuctionDealRecord_Ret;
            if (vMsg == null)
                return;
            GameManager.gameManager.AuctionManager.OnGetDeadRecord(vMsg.DealRecord);
        }
    }
}
