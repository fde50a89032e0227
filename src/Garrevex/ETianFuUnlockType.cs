namespace Garrevex
{
    // TianFuData.CanUnlock treats a type of 0 or less as an unused slot, so the types start at 1.
    public enum ETianFuUnlockType
    {
        TianFuType = 1,
        TianFuFront = 2,
    }
}
