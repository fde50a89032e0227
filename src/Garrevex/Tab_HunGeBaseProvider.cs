using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 魂魄配置表 管理类
    /// </summary>
    public class Tab_HunGeBaseProvider : DataInstance<Tab_HunGeBase>
    {
    }
}
