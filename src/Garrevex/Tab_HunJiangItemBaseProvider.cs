using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 魂将道具静态表 管理类
    /// </summary>
    public class Tab_HunJiangItemBaseProvider : DataInstance<Tab_HunJiangItemBase>
    {
    }
}
