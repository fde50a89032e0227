namespace Garrevex
{
    /// <summary>
    /// 实体 (Tab_ShenWangZhanJiaCsShop) 提供者
    /// </summary>
    public class Tab_ShenWangZhanJiaCsShopProvider : DataInstance<Tab_ShenWangZhanJiaCsShop>
    {
    }
}
