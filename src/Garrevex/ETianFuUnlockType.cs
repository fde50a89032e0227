namespace Garrevex
{
    public enum ETianFuUnlockType
    {
        TianFuType = 0,
        TianFuFront = 1,
    }
}
