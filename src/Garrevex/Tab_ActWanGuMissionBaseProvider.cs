namespace Garrevex
{
    /// <summary>
    /// 万古神土任务_任务表 (tab)
    /// </summary>
    public class Tab_ActWanGuMissionBaseProvider : DataInstance<Tab_ActWanGuMissionBase>
    {
    }
}
