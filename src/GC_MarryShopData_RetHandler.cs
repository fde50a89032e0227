using Garrevex;

/// <summary>
/// The wedding shop's goods; MarryShop rebuilds its rows from MarryBaseData.ShopDataList.
/// </summary>
public class GC_MarryShopData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_MarryShopData vMsg = msg as GC_MarryShopData;
        if (vMsg == null)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.MarryBaseData.ShopDataList = vMsg.MarryShopData;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryShopItemList);
    }
}
