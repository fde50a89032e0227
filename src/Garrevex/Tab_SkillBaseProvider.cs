using System.Xml.XPath;
using UnityEngine;

namespace Garrevex
{
    //技能基础
    //技能基础
    //编制代码，请勿修改，修改无效
    public class Tab_SkillBaseProvider : DataInstance<Tab_SkillBase>
    {
    	
    }
}
