using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 魂将羁绊静态基表 管理类
    /// </summary>
    public class Tab_HunJiangJiBanBaseProvider : DataInstance<Tab_HunJiangJiBanBase>
    {
    }
}
