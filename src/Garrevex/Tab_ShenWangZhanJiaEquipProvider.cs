namespace Garrevex
{
    /// <summary>
    /// 实体 (Tab_ShenWangZhanJiaEquip) 提供者
    /// </summary>
    public class Tab_ShenWangZhanJiaEquipProvider : DataInstance<Tab_ShenWangZhanJiaEquip>
    {
    }
}
