using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 魂将熔炼表 管理类
    /// </summary>
    public class Tab_HunJiangRongLianProvider : DataInstance<Tab_HunJiangRongLian>
    {
    }
}
