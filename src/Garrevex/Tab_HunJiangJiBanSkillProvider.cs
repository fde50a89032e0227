using UnityEngine;
namespace Garrevex
{
    /// <summary>
    /// 魂将之灵静态表 管理类
    /// </summary>
    public class Tab_HunJiangJiBanSkillProvider : DataInstance<Tab_HunJiangJiBanSkill>
    {
    }
}
