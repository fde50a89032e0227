namespace Garrevex
{
    using UnityEngine;

    /// <summary>
    /// 游戏活动表
    /// </summary>
    public class Tab_ActivityBaseProvider : DataInstance<Tab_ActivityBase>
    {
    }
}
