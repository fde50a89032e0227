namespace Garrevex
{
    public enum EFunctionOpen
    {
        FuliHall = 0,
        Activity = 45,
        LianHunShop = 2,
        ArtifactMoShu = 3,
        ArtifactZhaoMo = 4,
        EBFO_Destiny = 5,
        EBFO_Destiny_2 = 6,
        Function_Rollpaidan = 7,
        EFO_NewVip = 8,
        EFO_ItemShowDiamondCuiLian = 9,
        EFO_EquipFavQuickchange = 23,
        // Skill buttons 1 and 2 are functions 140 and 42 (AutoSkillTag.HasOpenSkill, the sync handler's
        // get-skill slots); 11 is the wing level-up check.
        EFO_GJ = 140,
        EFO_WQ = 42,
        EFO_MF = 43,
        EFO_FF = 14,
        EFO_ADCH = 15,
        EFO_FA_SW = 16,
        EFO_FANG_AN_ONE = 61,
        EFO_BLOOD = 18,
        EFO_SS = 19,
        EFO_ZHANWEI002 = 20,
        EFuncId_Fateholdplurk = 21,
        EFuncId_SevenDayGiftPackage = 22,
        EFO_Wing = 10,
        EFO_EquipStrengthenMaster = 24,
        EFO_EquipXiLian = 27,
        EFO_JuHun = 26,
        EFO_Avatar = 25,
        EFO_ShenShou = 163,
        EFO_WorldBoss = 29,
        EFO_MondayLuckDraw = 46,
        EFO_Politics = 47,
        FOT_Lingbao = 180,
        FOT_EquipZhuHun = 33,
        FOT_SuitDress = 34,
        FOT_ShenZhuangEquip = 50,
        FOT_LingGang = 206,
        FOT_Marry = 37,
        // 38 is the ride: the sync handler's case 38 updates the main UI's ride button. A free number.
        FOT_WarPet = 49,
        FOT_Wish = 141,
    }
}
