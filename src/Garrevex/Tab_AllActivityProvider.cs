namespace Garrevex
{
    /// <summary>
    /// 读表获取常量
    /// </summary>
    public class Tab_AllActivityProvider : DataInstance<Garrevex.Tab_AllActivity>
    {
    }
}
