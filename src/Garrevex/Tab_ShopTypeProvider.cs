using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Tab_ShopType配置
    /// </summary>
    public class Tab_ShopTypeProvider : DataInstance<Tab_ShopType>
    {
    }
}
