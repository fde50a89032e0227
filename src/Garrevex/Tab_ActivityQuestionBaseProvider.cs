namespace Garrevex
{
    /// <summary>
    /// 答题-题库 (tab)
    /// </summary>
    public class Tab_ActivityQuestionBaseProvider : DataInstance<Tab_ActivityQuestionBase>
    {
    }
}
