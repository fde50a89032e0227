namespace Garrevex
{
    /// <summary>
    /// 万古神土任务_一级分类 (tab)
    /// </summary>
    public class Tab_ActWanGuMissionClassProvider : DataInstance<Tab_ActWanGuMissionClass>
    {
    }
}
