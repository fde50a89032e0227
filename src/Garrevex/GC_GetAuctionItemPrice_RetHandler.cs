/*
 * For a GC_GetAuctionItemPrice_Ret, passes both its AuctionList and Price to
 * AuctionManager.OnNewGetItemRecommendPrice; any other argument returns without effect.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 返回推荐价格
    /// </summary>
    public class GC_GetAuctionItemPrice_RetHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_GetAuctionItemPrice_Ret;
            if (vMsg == null)
                return;
            GameManager.gameManager.AuctionManager.OnNewGetItemRecommendPrice(vMsg.AuctionList, vMsg.Price);
        }
    }
}
