namespace Garrevex
{
    /// <summary>
    /// 宴会-展示模板等级 (tab)
    /// </summary>
    public class Tab_ActivityShowLevelProvider : DataInstance<Tab_ActivityShowLevel>
    {
    }
}
