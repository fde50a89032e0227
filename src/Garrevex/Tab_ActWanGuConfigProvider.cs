namespace Garrevex
{
    /// <summary>
    /// 系统配置 (tab)
    /// </summary>
    public class Tab_ActWanGuConfigProvider : DataInstance<Tab_ActWanGuConfig>
    {
    }
}
