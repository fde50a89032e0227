namespace Garrevex
{
    /// <summary>
    /// 读表获取常量
    /// </summary>
    public class Tab_AttributeLessProvider : DataInstance<Garrevex.Tab_AttributeLess>
    {
    }
}
