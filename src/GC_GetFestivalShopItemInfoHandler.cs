/*
 * Stores festival shop item lists sent by the server in the player data pool. Lottery-type shops
 * are handled first: their item list and their high and low roll lists overwrite the lucky wheel
 * collections, and the method returns early. Every other message is routed by ActType to one of
 * six festival shop lists. Each list is cleared and refilled as a whole, so a message replaces the
 * old data rather than merging with it. Unknown act types are ignored, and no event is fired here.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Games.LogicManager;

public class GC_GetFestivalShopItemInfoHandler
{
    public static void Execute(object msg)
    {
        GC_GetFestivalShopItemInfo vMsg = msg as GC_GetFestivalShopItemInfo;
        if (vMsg == null)
        {
            return;
        }

        // 命运之轮，幸运转盘
        if (vMsg.ShopType == (int)EFestivalShopSort.EFSS_Lottery)
        {
            // A null or empty item list leaves the previous lottery shop items in place instead of
            // clearing them.
            if (vMsg.ItemList != null && vMsg.ItemList.Count > 0)
            {
                GameManager.gameManager.PlayerDataPool.XingWenShopInfo.Clear();
                GameManager.gameManager.PlayerDataPool.XingWenShopInfo.AddRange(vMsg.ItemList);
            }

            // Both roll lists are replaced together when either one has entries. For example,
            // three high rolls and an empty low list refill the high list and leave the low list
            // cleared.
            if ((vMsg.HighRollList != null && vMsg.HighRollList.Count > 0) || (vMsg.LowRollList != null && vMsg.LowRollList.Count > 0))
            {
                GameManager.gameManager.PlayerDataPool.HighLuckyRollInfo.Clear();
                GameManager.gameManager.PlayerDataPool.HighLuckyRollInfo.AddRange(vMsg.HighRollList);
                GameManager.gameManager.PlayerDataPool.LowLuckyRollInfo.Clear();
                GameManager.gameManager.PlayerDataPool.LowLuckyRollInfo.AddRange(vMsg.LowRollList);
            }
            // Returning here keeps lottery messages from also being matched against the festival
            // act types below.
            return;
        }


        //限定商店
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
        {
            // Logs the act type only in the editor or in development builds.
            LogModule.DebugLog("GC_GetFestivalShopItemInfoHandler " + vMsg.ActType);
        }

        // The shop type is not checked again here, so any non-lottery message is dispatched on
        // ActType alone.
        switch (vMsg.ActType)
        {
            case (int)WeldaNix.ClientClass.EActivityFestivalConfigType.EAFCT_FestivalShopping:
                // Clearing before AddRange makes the stored list equal to exactly what the server
                // sent.
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo.Clear();
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo.AddRange(vMsg.ItemList);
                break;
            case (int)WeldaNix.ClientClass.EActivityFestivalConfigType.EAFCT_FestivalShopping2:
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo2.Clear();
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo2.AddRange(vMsg.ItemList);
                break;
            case (int)WeldaNix.ClientClass.EActivityFestivalConfigType.EAFCT_FestivalShopping3:
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo3.Clear();
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo3.AddRange(vMsg.ItemList);
                break;
            case (int)WeldaNix.ClientClass.EActivityFestivalConfigType.EAFCT_FestivalShopping_HaoLi:
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo4.Clear();
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo4.AddRange(vMsg.ItemList);
                break;
            case (int)WeldaNix.ClientClass.EActivityFestivalConfigType.EAFCT_FestivalShopping_DuDu:
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo5.Clear();
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo5.AddRange(vMsg.ItemList);
                break;
            case (int)WeldaNix.ClientClass.EActivityFestivalConfigType.EAFCT_FestivalShopping_DdGong:
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo6.Clear();
                GameManager.gameManager.PlayerDataPool.FestivalShopInfo6.AddRange(vMsg.ItemList);
                break;
            // Act types with no matching list are dropped without touching stored data.
            default:
                break;
        }
    }
}
