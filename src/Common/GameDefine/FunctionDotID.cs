/*
 * Four function dot ids numbered 0 to 3 without gaps; VipBuy, at 0, is the default.
 */
namespace Games.GlobeDefine
{
    public enum FunctionDotID
    {
        VipBuy = 0,
        PlayerPortrait = 1,
        Vip = 2,
        RealPayVoucherOnClick = 3,
    }
}
