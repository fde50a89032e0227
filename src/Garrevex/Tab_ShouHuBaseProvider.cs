using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Tab_ShouHuBase配置
    /// </summary>
    public class Tab_ShouHuBaseProvider : DataInstance<Tab_ShouHuBase>
    {
    }
}
