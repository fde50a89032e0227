namespace Games.GlobeDefine
{
    /// <summary>
    /// Function-open flags (PlayerDataPool.FunctionOpen bits) as the first commit's code tests them by number:
    /// the diamond system 572 (InlayData's cui lian and gong zhen checks), destiny blood 519 (DestinyUI's blood
    /// button, FunctionBase row 519), long hun 605 (TipsBtnItem.OpenLongHunUI).
    /// </summary>
    public enum EFunctionOpenId
    {
        EFO_SoulPower = 0,
        EFO_XingYun = 1,
        EFO_TianLingHun = 2,
        EFO_YuanShen = 3,
        EFO_Zuanshixitong = 572,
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
        EFO_DestinyBlood = 519,
        EFO_LongHun = 605,
    }
}
