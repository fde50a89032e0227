namespace Garrevex
{
    public enum ETreasureCountType
    {
        Free = 0,
        One = 1,
        Ten = 2,
        Fifty = 3,
    }
}
