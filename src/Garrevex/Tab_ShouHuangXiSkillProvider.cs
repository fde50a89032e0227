using UnityEngine;

namespace Garrevex
{
    /// <summary>
    /// Tab_ShouHuangXiSkill配置
    /// </summary>
    public class Tab_ShouHuangXiSkillProvider : DataInstance<Tab_ShouHuangXiSkill>
    {
    }
}
