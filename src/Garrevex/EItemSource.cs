/*
 * Sources 0 to 6, with Invalid at 4 rather than at 0 or the end.
 */
namespace Garrevex
{
    public enum EItemSource
    {
        DropOut = 0,
        ItemTreasure = 1,
        UseItem = 2,
        RuneTreasure = 3,
        Invalid = 4,
        Compose = 5,
        GiftBox = 6,
    }
}
