namespace Games.GlobeDefine
{
    public enum EFunctionOpenId
    {
        EFO_SoulPower = 0,
        EFO_XingYun = 1,
        EFO_TianLingHun = 2,
        EFO_YuanShen = 3,
        EFO_Zuanshixitong = 4,
        EFO_ChaoFanChouBao = 5,
        EFO_HuaShenChouBao = 6,
        EFO_LingBaoChouBao = 7,
        EFO_ZhanHunChouBao = 8,
        EFO_ShenYu = 9,
        EFO_GuShen = 10,
        EFO_JuBaoPen = 11,
        EFO_GuiZeLingYu = 12,
        EFO_MaiDianStarSoul = 13,
        EFO_RongYaoAwake = 14,
        EFO_CollectSuit = 15,
        EFO_DestinyBlood = 16,
        EFO_LongHun = 17,
    }
}
