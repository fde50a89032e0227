namespace Garrevex
{
    /// <summary>
    /// 祈神商店配置 (tab)
    /// </summary>
    public class Tab_ActivityPrayShopProvider : DataInstance<Tab_ActivityPrayShop>
    {
    }
}
