namespace Garrevex
{
    public enum ETreasureRecord
    {
        TreasureRecord_1 = 0,
        TreasureRecord_0 = 1,
        TreasureRecord_2 = 2,
    }
}
