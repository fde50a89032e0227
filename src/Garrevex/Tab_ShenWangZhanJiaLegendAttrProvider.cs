namespace Garrevex
{
    /// <summary>
    /// 实体 (Tab_ShenWangZhanJiaLegendAttr) 提供者
    /// </summary>
    public class Tab_ShenWangZhanJiaLegendAttrProvider : DataInstance<Tab_ShenWangZhanJiaLegendAttr>
    {
    }
}
