using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Tab_ShiLianBoss配置
    /// </summary>
    public class Tab_ShiLianBossProvider : DataInstance<Tab_ShiLianBoss>
    {
    }
}
