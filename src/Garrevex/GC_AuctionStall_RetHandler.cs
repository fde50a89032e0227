/*
 * For a GC_AuctionStall_Ret, passes its AuctionList and ReviewCount together to
 * AuctionManager.OnGetUserStall; any other argument returns without effect.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 获取当前摊位数据
    /// </summary>
    public class GC_AuctionStall_RetHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_AuctionStall_Ret;
            if (vMsg == null)
                return;
            GameManager.gameManager.AuctionManager.OnGetUserStall(vMsg.AuctionList, vMsg.ReviewCount);
        }
    }
}
