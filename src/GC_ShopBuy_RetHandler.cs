using Garrevex;

/// <summary>
/// 商店购买返回
/// </summary>
public class GC_ShopBuy_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShopBuy_Ret vMsg = msg as GC_ShopBuy_Ret;
        if (vMsg == null || !vMsg.Succ)
        {
            return;
        }
        // The limit left after this purchase replaces the one the shop rows show for the item.
        GameManager.gameManager.PlayerDataPool.ShopItemLimitNum[vMsg.shopItemid] = vMsg.shopItemLimitNum;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }
}
