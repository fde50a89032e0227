using System.Xml.XPath;
using UnityEngine;

namespace Garrevex
{
    //技能禁用
    //无
    //编制代码，请勿修改，修改无效
    public class Tab_SkillDelayProvider : DataInstance<Tab_SkillDelay>
    {
    	
    }
}
