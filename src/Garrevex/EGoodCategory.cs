/*
 * STAR_SOUL and EquipRune both hold 0, so they compare equal.
 */
namespace Garrevex
{
    public enum EGoodCategory
    {
        STAR_SOUL = 0,
        BATTLE_PET = 8,
        SHENWANGDIAN_FETTER_ITEM = 2,
        EquipRune = 0,
        JuHun = 3,
        MoneyBagChest = 5,
    }
}
