/*
 * Item detail attribute kinds, numbered 0 to 14 in declared order with no gaps.
 */
namespace Garrevex
{
    public enum ItemDetailAttrType
    {
        Basics = 0,
        Special = 1,
        RMBAttribute = 2,
        EquipGhost = 3,
        DivineWeapon = 4,
        Drill = 5,
        Polish = 6,
        Stone = 7,
        EquipFusion = 8,
        ShenZhuang_Legend = 9,
        DescPassiveSkill = 10,
        Qiankun = 11,
        /// <summary>
        /// The two _Effect kinds take 12 and 13, so they do not sit next to DivineWeapon (4) and
        /// Drill (5).
        /// </summary>
        DivineWeapon_Effect = 12,
        Drill_Effect = 13,
        ShenZhuang_Strengthen = 14,
    }
}
