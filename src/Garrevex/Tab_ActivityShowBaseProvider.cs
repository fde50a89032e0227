namespace Garrevex
{
    /// <summary>
    /// 宴会-展示模板 (tab)
    /// </summary>
    public class Tab_ActivityShowBaseProvider : DataInstance<Tab_ActivityShowBase>
    {
    }
}
