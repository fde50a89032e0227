/*
 * The default, 0, is LIGHTENED_AND_DRAWED, so an unset state reads as lightened.
 */
namespace Garrevex
{
    public enum eStarPictureState
    {
        LIGHTENED_AND_DRAWED = 0,
        NOT_LIGHTENED = 1,
    }
}
