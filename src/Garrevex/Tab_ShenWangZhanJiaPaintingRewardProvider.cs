namespace Garrevex
{
    /// <summary>
    /// 实体 (Tab_ShenWangZhanJiaPaintingReward) 提供者
    /// </summary>
    public class Tab_ShenWangZhanJiaPaintingRewardProvider : DataInstance<Tab_ShenWangZhanJiaPaintingReward>
    {
    }
}
