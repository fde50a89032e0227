namespace Garrevex
{
    /// <summary>
    /// 读表获取常量
    /// </summary>
    public class Tab_AreaCodeProvider : DataInstance<Garrevex.Tab_AreaCode>
    {
    }
}
