/*
 * Seven item colors numbered 0 to 6 in listed order, with white first.
 */
namespace Garrevex
{
    public enum EGS_PropertyItemColor
    {
        EPIC_White = 0,
        EPIC_Green = 1,
        EPIC_Blue = 2,
        EPIC_Purple = 3,
        EPIC_Orange = 4,
        EPIC_Red = 5,
        EPIC_Gold = 6,
    }
}
