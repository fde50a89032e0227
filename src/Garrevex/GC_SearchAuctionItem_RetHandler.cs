/*
 * For a GC_SearchAuctionItem_Ret, passes the page of results with its CurrentPage and TotalPage to
 * AuctionManager.OnGetSearchItems; other arguments return without effect.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 搜索物品返回
    /// </summary>
    public class GC_SearchAuctionItem_RetHandler
    {
    	public static void Execute(object msg)
    	{
            var vMsg = msg as GC_SearchAuctionItem_Ret;
            if (vMsg == null)
                return;
            GameManager.gameManager.AuctionManager.OnGetSearchItems(vMsg.AuctionList, vMsg.CurrentPage, vMsg.TotalPage);
        }
    }
}
