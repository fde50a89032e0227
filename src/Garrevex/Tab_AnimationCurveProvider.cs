namespace Garrevex
{
    /// <summary>
    /// 读表获取常量
    /// </summary>
    public class Tab_AnimationCurveProvider : DataInstance<Garrevex.Tab_AnimationCurve>
    {
    }
}
