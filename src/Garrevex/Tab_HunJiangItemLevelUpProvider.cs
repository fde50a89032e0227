using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 魂将注灵经验表 管理类
    /// </summary>
    public class Tab_HunJiangItemLevelUpProvider : DataInstance<Tab_HunJiangItemLevelUp>
    {
    }
}
