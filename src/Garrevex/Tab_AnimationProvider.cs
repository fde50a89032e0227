namespace Garrevex
{
    /// <summary>
    /// 读表获取常量
    /// </summary>
    public class Tab_AnimationProvider : DataInstance<Garrevex.Tab_Animation>
    {
    }
}
