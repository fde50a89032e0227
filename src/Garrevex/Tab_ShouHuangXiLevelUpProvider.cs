using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Tab_ShouHuangXiLevelUp配置
    /// </summary>
    public class Tab_ShouHuangXiLevelUpProvider : DataInstance<Tab_ShouHuangXiLevelUp>
    {
    }
}
