/*
 * Sets the pushed ZhanJia shop as current with an empty bought list, then opens the ZhanJiaCSShop
 * window, or fires Event_RefreshZhanJiaCSShop instead when the window is already open or has no
 * path entry.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 战甲副本精细商店推送：打开给定的商店
/// </summary>
public class GC_ZhanJiaShopPushHandler
{
    public static void Execute(object msg)
    {
        GC_ZhanJiaShopPush vMsg = msg as GC_ZhanJiaShopPush;
        if (vMsg == null)
        {
            return;
        }
        ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
        // A newly pushed shop starts with nothing bought in it.
        zhanJiaData.m_CSShopId = vMsg.ShopId;
        // The list is created on first use and reused afterwards.
        if (zhanJiaData.m_CSShopItems == null)
        {
            zhanJiaData.m_CSShopItems = new List<int>();
        }
        zhanJiaData.m_CSShopItems.Clear();
        // The shop id and the emptied list are set first, so the window reads the new shop whether
        // it opens now or refreshes.
        UIPathData pathData;
        if (UIPathData.m_DicUIName.TryGetValue("ZhanJiaCSShop", out pathData) && UIManager.GetUIByUIInfo(pathData.id) == null)
        {
            UIManager.ShowUI(pathData.id);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_RefreshZhanJiaCSShop);
        }
    }
}
