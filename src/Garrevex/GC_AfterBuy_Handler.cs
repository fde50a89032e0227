/*
 * For a GC_AfterBuy, clears AuctionManager.CachaBuyItem first, then passes the message's Result to
 * OnAfterBuy; any other object is ignored.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 购买成功后返回
    /// </summary>
    public class GC_AfterBuy_Handler
    {
    	public static void Execute(object msg)
    	{
            var vMsg = msg as GC_AfterBuy;
            if (vMsg == null)
                return;
            GameManager.gameManager.AuctionManager.CachaBuyItem = null;
            GameManager.gameManager.AuctionManager.OnAfterBuy(vMsg.Result);
        }
    }
}
