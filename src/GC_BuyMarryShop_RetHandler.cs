using System.Collections.Generic;
using Garrevex;

/// <summary>
/// A marriage shop purchase went through (status 0): the goods entry takes the server's copy
/// (bought count, current price ...) and the marriage shop redraws its rows.
/// </summary>
public class GC_BuyMarryShop_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BuyMarryShop packet = msg as GC_BuyMarryShop;
        if (packet == null || packet.BuyShopData == null)
        {
            return;
        }

        if (packet.Status != (int)OpResultType.OPRESULT_SUCC)
        {
            return;
        }

        List<MarryShopItemData> shopList = GameManager.gameManager.PlayerDataPool.MarryBaseData.ShopDataList;
        bool found = false;
        for (int i = 0; i < shopList.Count; i++)
        {
            if (shopList[i].TabId == packet.BuyShopData.TabId)
            {
                shopList[i] = packet.BuyShopData;
                found = true;
                break;
            }
        }
        if (!found)
        {
            shopList.Add(packet.BuyShopData);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryShopItemList);
    }
}
