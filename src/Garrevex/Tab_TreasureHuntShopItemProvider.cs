// Auto Generated
namespace Garrevex
{
    /// <summary>
    /// auto generate code
    /// </summary>
    public class Tab_TreasureHuntShopItemProvider : DataInstance<Tab_TreasureHuntShopItem>
    {
        
    }
}
