/*
 * Kinds of equipment attribute numbered 0 through 14 without gaps or repeats; ZhanJiaAttr comes
 * last at 14, after StoneAttr, not beside ZhanJiaDesc and ZhanJiaCost.
 */
namespace Garrevex
{
    public enum EquipAttrType
    {
        BaseAttr = 0,
        LegendAttr = 1,
        ZhanJiaDesc = 2,
        ZhanJiaCost = 3,
        SpecialEffect = 4,
        ExtinctAttr = 5,
        EquipPassiveDesc = 6,
        ShenZhuangAttr = 7,
        XiLianAttr = 8,
        DiamondAttr = 9,
        EquipGhostAttr = 10,
        FusionAttr = 11,
        ZhuHunAttr = 12,
        StoneAttr = 13,
        ZhanJiaAttr = 14,
    }
}
