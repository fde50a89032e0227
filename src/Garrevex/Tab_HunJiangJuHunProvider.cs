using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 魂将居魂配置表 管理类
    /// </summary>
    public class Tab_HunJiangJuHunProvider : DataInstance<Tab_HunJiangJuHun>
    {
    }
}
