namespace Garrevex
{
    /// <summary>
    /// 读表获取常量
    /// </summary>
    public class Tab_CameraEffectProvider : DataInstance<Garrevex.Tab_CameraEffect>
    {
    }
}
