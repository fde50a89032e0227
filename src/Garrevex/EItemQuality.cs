/*
 * Qualities 0 to 6; ITEM_QUALITY_FIVE_COLOR holds 0, so an unset quality reads as it.
 */
namespace Garrevex
{
    public enum EItemQuality
    {
        ITEM_QUALITY_FIVE_COLOR = 0,
        ITEM_QUALITY_GREEN = 1,
        ITEM_QUALITY_BLUE = 2,
        ITEM_QUALITY_PURPLE = 3,
        ITEM_QUALITY_00_BASE = 4,
        ITEM_QUALITY_01_RED = 5,
        ITEM_QUALITY_02_RED = 6,
    }
}
