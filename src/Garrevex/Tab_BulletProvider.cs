namespace Garrevex
{
    /// <summary>
    /// 读表获取常量
    /// </summary>
    public class Tab_BulletProvider : DataInstance<Garrevex.Tab_Bullet>
    {
    }
}
