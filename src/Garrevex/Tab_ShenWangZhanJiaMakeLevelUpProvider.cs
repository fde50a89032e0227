namespace Garrevex
{
    /// <summary>
    /// 实体 (Tab_ShenWangZhanJiaMakeLevelUp) 提供者
    /// </summary>
    public class Tab_ShenWangZhanJiaMakeLevelUpProvider : DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>
    {
    }
}
