namespace Garrevex
{
    // The function menu reads these in UpAndRedPointManager's m_OtherRedPointList, which the manager
    // fills with ETopLeftRedPointType values: a flag has the value of its namesake there (Fitting is
    // the avatar, ShenWen the rune, StreetMerchant the compound window it opens, Dia the diamond
    // system, BloodUI the destiny blood, Attr the role window's Type_Role, an achievement's reward
    // not drawn); flags without one come after them.
    public enum EMenuRedPointFlag
    {
        EMBRPF_Attr = 41,
        EMBRPF_YongQi = 44,
        EMBRPF_HeirloomEquip = 45,
        EMBRPF_Skill = 2,
        EMBRPF_StreetMerchant = 39,
        EMBRPF_Pet = 4,
        EMBRPF_Wing = 8,
        EMBRPF_Artifact = 15,
        EMBRPF_Equip = 9,
        EMBRPF_ShenWen = 6,
        EMBRPF_Realm = 40,
        EMBRPF_Card = 3,
        EMBRPF_Guild = 7,
        EMBRPF_Blood = 0,
        EMBRPF_RealmPractice = 46,
        EMBRPF_Fitting = 12,
        EMBRPF_FittingNew = 13,
        EMBRPF_ShenShou = 14,
        EMBRPF_BenYuan = 16,
        EMBRPF_JieYuan = 19,
        EMBRPF_StarSoul = 5,
        EMBRPF_LingGang = 21,
        EMBRPF_LingBao = 17,
        EMBRPF_Marry = 23,
        EMBRPF_WarPet = 24,
        EMBRPF_SoulPower = 25,
        EMBRPF_QiYuan = 26,
        EMBRPF_JiLing = 27,
        EMBRPF_HuaShen = 28,
        EMBRPF_Dia = 29,
        EMBRPF_StarSkill = 47,
        EMBRPF_StarGem = 48,
        EMBRPF_StarPlate = 49,
        EMBRPF_ShenTong = 50,
        EMBRPF_CollectSuit = 35,
        EMBRPF_BloodUI = 36,
        EMBRPF_ShenYu = 51,
        EMBRPF_DestinyUI = 38,
    }
}
