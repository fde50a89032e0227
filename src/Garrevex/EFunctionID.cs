/*
 * Function ids 0 to 3; FID_PeiShiCompound is 0 and so the default.
 */
namespace Garrevex
{
    public enum EFunctionID
    {
        FID_PeiShiCompound = 0,
        FID_DefenseEquipCompound = 1,
        KingActivityOpen = 2,
        FID_WingTransmog = 3,
    }
}
