using System.Collections.Generic;
using Garrevex;

/// <summary>
/// A world-cup credit shop purchase went through: adds the bought count to that goods entry's
/// purchase count, then refreshes the shop rows and the points label.
/// </summary>
public class GC_BuyWorldCupShopItem_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BuyWorldCupShopItem_Ret packet = msg as GC_BuyWorldCupShopItem_Ret;
        if (packet == null)
        {
            return;
        }

        List<GCWorldCupShopData> shopData = GameManager.gameManager.PlayerDataPool.WorldCupShopData;
        if (shopData != null)
        {
            for (int i = 0; i < shopData.Count; i++)
            {
                if (shopData[i].Id == packet.Id)
                {
                    shopData[i].BuyCount += packet.Count;
                    break;
                }
            }
        }

        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_WorldCupItemBuySuccess, packet.Id, packet.Count);
        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupShopRefresh);
    }
}
