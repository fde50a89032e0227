/*
 * Two quick-use kinds, ShenWen 0 and Pet 1; the default is ShenWen.
 */
namespace Garrevex
{
    public enum QuickUseSoulStoneType
    {
        ShenWen = 0,
        Pet = 1,
    }
}
