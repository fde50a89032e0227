/*
 * Three item tip list kinds, numbered 0 to 2 in declared order.
 */
namespace Garrevex
{
    public enum ItemTipListType
    {
        ShenWangEquip = 0,
        SoulMark = 1,
        JuHun = 2,
    }
}
