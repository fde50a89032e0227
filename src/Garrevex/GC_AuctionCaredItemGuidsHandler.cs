/*
 * For a GC_AuctionCaredItemGuids, forwards its CaredItemGuids list to
 * AuctionManager.OnGetCaredItemGuids; an argument of any other type returns without effect.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 获取关注物品guid
    /// </summary>
    public class GC_AuctionCaredItemGuidsHandler
    {
    	public static void Execute(object msg)
    	{
            var vMsg = msg as GC_AuctionCaredItemGuids;
            if (vMsg == null)
                return;
            GameManager.gameManager.AuctionManager.OnGetCaredItemGuids(vMsg.CaredItemGuids);
        }
    }
}
