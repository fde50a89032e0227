/*
 * Two money types: BindGold is zero, Gold is one.
 */
namespace Games.GlobeDefine
{
    public enum ENUM_BindMoneyType
    {
        ENUM_BindMoneyType_BindGold = 0,
        ENUM_BindMoneyType_Gold = 1,
    }
}
