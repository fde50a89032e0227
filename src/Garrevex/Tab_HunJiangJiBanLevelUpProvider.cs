using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 魂将羁绊（升级表） 管理类
    /// </summary>
    public class Tab_HunJiangJiBanLevelUpProvider : DataInstance<Tab_HunJiangJiBanLevelUp>
    {
    }
}
