/*
 * Count types 1 to 4, and Fifty is 4, not 50.
 */
namespace Garrevex
{
    public enum ETreasureCountType
    {
        Free = 1,
        One = 2,
        Ten = 3,
        Fifty = 4,
    }
}
