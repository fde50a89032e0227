using Garrevex;

/// <summary>
/// 商店刷新返回
/// </summary>
public class GC_ShopRefresh_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShopRefresh_Ret vMsg = msg as GC_ShopRefresh_Ret;
        if (vMsg == null || vMsg.Result != 0)
        {
            return;
        }
        // Limits counted before the refresh no longer hold; the shop rows fall back to the table.
        GameManager.gameManager.PlayerDataPool.ShopItemLimitNum.Clear();
    }
}
