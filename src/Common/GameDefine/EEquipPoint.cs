namespace Games.GlobeDefine
{
    public enum EEquipPoint
    {
        Fu = 0,
        EEquip_Weapon = 1,
        EEquip_Clothes = 2,
        EEquip_Necklace = 3,
        EEquip_ViceWeapon = 4,
        EEquip_Glove = 5,
        EEquip_HuTui = 6,
        EEquip_YaoDai = 7,
        EEquip_Shoe = 8,
        EEquip_JieZhiFrist = 9,
        EEquip_JieZhiSec = 10,
        EEquip_ShouHu = 11,
    }
}
