/*
 * The one- to three-star names carry their count as value, and WhiteStarName is 0.
 */
namespace Garrevex
{
    public enum EGS_StarCountName
    {
        WhiteStarName = 0,
        OneStarName = 1,
        TwoStarName = 2,
        ThrStarName = 3,
    }
}
