using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Tab_SignInReward配置
    /// </summary>
    public class Tab_SignInRewardProvider : DataInstance<Tab_SignInReward>
    {
    }
}
