/*
 * Twelve equipment points numbered 0 to 11 in declaration order, from EEquip_Weapon at zero to Fu
 * at eleven.
 */
namespace Games.GlobeDefine
{
    public enum EEquipPoint
    {
        EEquip_Weapon = 0,
        EEquip_Clothes = 1,
        EEquip_Necklace = 2,
        EEquip_ViceWeapon = 3,
        EEquip_Glove = 4,
        EEquip_HuTui = 5,
        EEquip_YaoDai = 6,
        EEquip_Shoe = 7,
        EEquip_JieZhiFrist = 8,
        EEquip_JieZhiSec = 9,
        EEquip_ShouHu = 10,
        Fu = 11,
    }
}
