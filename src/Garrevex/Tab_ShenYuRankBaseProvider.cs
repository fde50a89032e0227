namespace Garrevex
{
    /// <summary>
    /// 这个类是根据模板生成的,注意不要随意修改.
    /// </summary>
    public class Tab_ShenYuRankBaseProvider : DataInstance<Tab_ShenYuRankBase>
    {
    }
}
