using Garrevex;

/// <summary>
/// 出售物品返回
/// </summary>
public class GC_ShopSell_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShopSell_Ret vMsg = msg as GC_ShopSell_Ret;
        // An absent flag reads as false, the same as a failure.
        if (vMsg == null || !vMsg.sucessedSpecified || !vMsg.sucessed)
        {
            return;
        }
        // The items themselves leave the bag through the item update messages; this only
        // confirms the sale.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }
}
