using Garrevex;

/// <summary>
/// Answers a shop's goods request: stores the shop's refresh settings (refresh type and time,
/// whether and for what price the player may refresh by hand) where the shop views read them, and
/// hands the goods to the open shop (the racing shop, 637, lists them).
/// </summary>
public class GCRetShopGoodsHandler
{
    public static void Execute(object msg)
    {
        GC_RetShopGoods packet = msg as GC_RetShopGoods;
        if (packet == null)
        {
            return;
        }

        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        playerData.ShopRefreshType = packet.RefreshTimeType;
        playerData.ShopRefreshTime = packet.RefreshTime;
        playerData.ShopCanRefreshByHand = packet.CanRefreshByHand;
        playerData.ShopRefreshByHandMoneyType = packet.HandRefreshMoneyType;
        playerData.ShopRefreshByHandMoneyNum = packet.HandRefreshMoneyNum;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShopGoods, packet.GoodsList);
    }
}
