/*
 * Has no members, so every value, the default 0 included, prints as its number.
 */
namespace Garrevex
{
    public enum ESendItemType
    {
    }
}
