using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Tab_ShopItem配置
    /// </summary>
    public class Tab_ShopItemProvider : DataInstance<Tab_ShopItem>
    {
    }
}
