/*
 * Three slot kinds numbered zero to two: SoulSlot, ChenmoSlot, FuzaiSlot.
 */
namespace Games.GlobeDefine
{
    public enum EDiamondSlot
    {
        SoulSlot = 0,
        ChenmoSlot = 1,
        FuzaiSlot = 2,
    }
}
