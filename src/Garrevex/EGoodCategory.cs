namespace Garrevex
{
    public enum EGoodCategory
    {
        STAR_SOUL = 0,
        BATTLE_PET = 1,
        SHENWANGDIAN_FETTER_ITEM = 2,
        EquipRune = 3,
        JuHun = 4,
        MoneyBagChest = 5,
    }
}
