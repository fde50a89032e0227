/*
 * Two function indices: EFI_BuyTime zero, EFI_FLDTReward one.
 */
namespace Games.GlobeDefine
{
    public enum ESpeFunctionIndex
    {
        EFI_BuyTime = 0,
        EFI_FLDTReward = 1,
    }
}
