/*
 * Three places numbered 0 to 2 in listed order.
 */
namespace Garrevex
{
    public enum ETreasurePlace
    {
        ETP_GIFT = 0,
        ETP_NEXT = 1,
        ETP_Mission = 2,
    }
}
