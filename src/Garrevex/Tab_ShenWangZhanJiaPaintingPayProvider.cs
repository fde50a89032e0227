namespace Garrevex
{
    /// <summary>
    /// 实体 (Tab_ShenWangZhanJiaPaintingPay) 提供者
    /// </summary>
    public class Tab_ShenWangZhanJiaPaintingPayProvider : DataInstance<Tab_ShenWangZhanJiaPaintingPay>
    {
    }
}
