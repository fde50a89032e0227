namespace Games.GlobeDefine
{
    /// <summary>
    /// Types of two tables. Tab_OperationActivityGift.Type: first recharge is 4, as CommonGiftItem's switch
    /// on that column names it (0 there is the seven-day sign). Tab_GaoBaoReward.Type as BossGBMainLogic
    /// reads it: 1 the bought tier, 2 the daily recharge, 3 the daily RMB recharge.
    /// </summary>
    public enum EMissionBigType
    {
        EMBT_FirstRecharge = 4,
        EMBT_FirstRechargeGift = 1,
        EMBT_Xiaofei = 1,
        EMBT_Daily_Recharge = 2,
        EMBT_Daily_RMBRecharge = 3,
    }
}
