namespace Garrevex
{
    /// <summary>
    /// 读表获取常量
    /// </summary>
    public class Tab_AtlasProvider : DataInstance<Garrevex.Tab_Atlas>
    {
    }
}
