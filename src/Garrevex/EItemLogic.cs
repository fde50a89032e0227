/*
 * Six item logic kinds 0 to 5, with Skin as the default.
 */
namespace Garrevex
{
    public enum EItemLogic
    {
        Skin = 0,
        Wing = 1,
        Mount = 2,
        WingTransmog = 3,
        PetMountTransmog = 4,
        MountTransform = 5,
    }
}
