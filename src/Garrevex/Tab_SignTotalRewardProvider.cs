using System.Xml.XPath;
using UnityEngine;

namespace Garrevex
{
    //签到累计奖励表
    //Id值为使用签到表统计的值,根据不同的签到类型对应的查询字段决定
    //编制代码，请勿修改，修改无效
    public class Tab_SignTotalRewardProvider : DataInstance<Tab_SignTotalReward>
    {
    	
    }
}
