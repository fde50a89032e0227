namespace Games.GlobeDefine
{
    public enum EVIPPanelTag
    {
        YueKaTag = 0,
        YuanBaoInvestTag = 1,
        VIPInvestTag = 2,
        Recharge = 3,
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
