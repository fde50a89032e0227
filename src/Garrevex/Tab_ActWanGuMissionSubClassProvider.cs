namespace Garrevex
{
    /// <summary>
    /// 万古神土任务_二级分类 (tab)
    /// </summary>
    public class Tab_ActWanGuMissionSubClassProvider : DataInstance<Tab_ActWanGuMissionSubClass>
    {
    }
}
