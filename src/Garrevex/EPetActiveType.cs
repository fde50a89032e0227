/*
 * Names only value 2, Item, so 0 has no name.
 */
namespace Garrevex
{
    public enum EPetActiveType
    {
        Item = 2,
    }
}
