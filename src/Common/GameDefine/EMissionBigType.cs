namespace Games.GlobeDefine
{
    public enum EMissionBigType
    {
        EMBT_FirstRecharge = 0,
        EMBT_FirstRechargeGift = 1,
        EMBT_Xiaofei = 2,
        EMBT_Daily_Recharge = 3,
        EMBT_Daily_RMBRecharge = 4,
    }
}
