/*
 * One member, ZhanJiaExpAddItem, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ESpecialItemType
    {
        ZhanJiaExpAddItem = 0,
    }
}
