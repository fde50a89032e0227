/*
 * Item classes 0 to 15, each number used once; 11 to 13 are listed in reverse, so source order is
 * not value order.
 */
namespace Garrevex
{
    public enum EItemClass
    {
        EItem_ShenShou = 0,
        EItem_BenYuan = 1,
        EItem_JieYuan = 2,
        EItem_ShenWangEquip = 3,
        EItem_XingHunEquip = 4,
        EItem_WarPetEquip = 5,
        EItem_OldGodItem = 6,
        EItem_OldGodDiamond = 7,
        EItem_XingHun = 8,
        EItem_JuHun = 9,
        EItem_Rune = 10,
        EItem_Title = 13,
        EItem_Pose = 12,
        EItem_CommonItem = 11,
        EItem_Equip = 14,
        EItem_Card = 15,
    }
}
