/*
 * Four reward kinds, 0 to 3; NONE is 0, the default value.
 */
namespace Garrevex
{
    public enum RewardState
    {
        NONE = 0,
        ITEM = 1,
        FASHION = 2,
        UNREAL = 3,
    }
}
