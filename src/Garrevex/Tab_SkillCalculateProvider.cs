using System.Xml.XPath;
using UnityEngine;

namespace Garrevex
{
    //技能数值计算
    //模拟目标身上的数值增长
    //编制代码，请勿修改，修改无效
    public class Tab_SkillCalculateProvider : DataInstance<Tab_SkillCalculate>
    {
    	
    }
}
