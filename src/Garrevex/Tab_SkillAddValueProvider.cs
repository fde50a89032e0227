using System.Xml.XPath;
using UnityEngine;

namespace Garrevex
{
    //技能加成
    //加成表
    //编制代码，请勿修改，修改无效
    public class Tab_SkillAddValueProvider : DataInstance<Tab_SkillAddValue>
    {
    	
    }
}
