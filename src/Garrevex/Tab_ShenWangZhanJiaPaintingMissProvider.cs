namespace Garrevex
{
    /// <summary>
    /// 实体 (Tab_ShenWangZhanJiaPaintingMiss) 提供者
    /// </summary>
    public class Tab_ShenWangZhanJiaPaintingMissProvider : DataInstance<Tab_ShenWangZhanJiaPaintingMiss>
    {
    }
}
