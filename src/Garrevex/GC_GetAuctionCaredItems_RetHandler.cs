/*
 * For a GC_GetAuctionCaredItems_Ret, forwards its AuctionList to AuctionManager.OnGetCaredItems;
 * any other argument returns without effect.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 获取关注物品详情返回
    /// </summary>
    public class GC_GetAuctionCaredItems_RetHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_GetAuctionCaredItems_Ret;
            if (vMsg == null)
                return;
            GameManager.gameManager.AuctionManager.OnGetCaredItems(vMsg.AuctionList);
        }
    }
}
