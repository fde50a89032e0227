/*
 * Copies the auction settings pushed by the server, tax rate, item save days, notice and review
 * times, check intervals and deal cooldowns, field by field into AuctionManager.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// 数据推送
    /// </summary>
    public class GC_SyncAuctionCheckTimeData_Handler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_SyncAuctionCheckTimeData;
            if (vMsg == null)
                return;

            // Each value is assigned as received, so zero or negative values pass straight
            // through; some pairs differ in name, such as DealCdConItem into DealCdComItem and
            // TimeItemSaveCheck into TIME_ITEMSAVE_CHECK.
            GameManager.gameManager.AuctionManager.TaxRate = vMsg.TaxRate;
            GameManager.gameManager.AuctionManager.CommonItemSaveDay = vMsg.CommonItemSaveDay;
            GameManager.gameManager.AuctionManager.RareItemSaveDay = vMsg.RareItemSaveDay;
            GameManager.gameManager.AuctionManager.ItemNoticeTime = vMsg.ItemNoticeTime;
            GameManager.gameManager.AuctionManager.ItemReviewTime = vMsg.ItemReviewTime;
            GameManager.gameManager.AuctionManager.TIME_ITEMSAVE_CHECK = vMsg.TimeItemSaveCheck;
            GameManager.gameManager.AuctionManager.TIME_NOTICE_CHECK = vMsg.TimeNoticeCheck;
            GameManager.gameManager.AuctionManager.TIME_REVIEW_CHECK = vMsg.TimeReviewCheck;
            GameManager.gameManager.AuctionManager.DealCdComItem = vMsg.DealCdConItem;
            GameManager.gameManager.AuctionManager.DealCdRareItem = vMsg.DealCdRareItem;
        }
    }
}
