using Garrevex;

/// <summary>
/// Reply to buying an item (ItemId) in the war armour copy scene's surprise shop: on success the
/// item joins the shop's bought list, and the shop redraws (bought items go to the end).
/// </summary>
public class GC_BuyZhanJiaJingXiShopHandler
{
    public static void Execute(object msg)
    {
        GC_BuyZhanJiaJingXiShop vMsg = msg as GC_BuyZhanJiaJingXiShop;
        if (vMsg == null)
        {
            return;
        }

        if (!vMsg.Issuccess)
        {
            return;
        }

        ZhanJiaData zhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
        if (zhanJiaData.m_CSShopItems == null)
        {
            zhanJiaData.m_CSShopItems = new System.Collections.Generic.List<int>();
        }
        if (!zhanJiaData.m_CSShopItems.Contains(vMsg.ItemId))
        {
            zhanJiaData.m_CSShopItems.Add(vMsg.ItemId);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RefreshZhanJiaCSShop);
    }
}
