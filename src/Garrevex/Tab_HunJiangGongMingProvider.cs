using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 魂将共鸣居魂加成表 管理类
    /// </summary>
    public class Tab_HunJiangGongMingProvider : DataInstance<Tab_HunJiangGongMing>
    {
    }
}
