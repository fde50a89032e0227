namespace Games.GlobeDefine
{
    /// <summary>
    /// Tabs of the VIP window (VIPMainPanel); the value is what the window's openers cache for it.
    /// Recharge is 1: the recharge openers (FirstRecharge, NewFirstRechargePanel, BossGBLogic) cache 1.
    /// </summary>
    public enum EVIPPanelTag
    {
        YueKaTag = 0,
        Recharge = 1,
        VIPInvestTag = 2,
        YuanBaoInvestTag = 3,
        ZaldaRaRecharge = 4,
        RechargeGiftTag = 5,
        VipTag = 6,
        YuanBaoInvestPlusTag = 7,
        RMBGift = 8,
        BOSSInvestTag = 9,
        GiftPrivilegeTag = 10,
        RealPayInvestTag = 11,
        NONE = 12,
    }
}
