namespace Garrevex
{
    /// <summary>
    /// 实体 (Tab_ShenWangZhanJiaCsReward) 提供者
    /// </summary>
    public class Tab_ShenWangZhanJiaCsRewardProvider : DataInstance<Tab_ShenWangZhanJiaCsReward>
    {
    }
}
