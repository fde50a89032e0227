/*
 * Record names match their values 0 to 2, though they are listed as 1, 0, 2.
 */
namespace Garrevex
{
    public enum ETreasureRecord
    {
        TreasureRecord_1 = 1,
        TreasureRecord_0 = 0,
        TreasureRecord_2 = 2,
    }
}
