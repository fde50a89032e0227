/*
 * Ids 0 to 11: the three base Small_gift entries come first, then the _second, _three and _four
 * entries, grouped by base.
 */
namespace Garrevex
{
    public enum EDotId
    {
        Small_gift_6 = 0,
        Small_gift_28 = 1,
        Small_gift_68 = 2,
        Small_gift_6_second = 3,
        Small_gift_6_three = 4,
        Small_gift_6_four = 5,
        Small_gift_28_second = 6,
        Small_gift_28_three = 7,
        Small_gift_28_four = 8,
        Small_gift_68_second = 9,
        Small_gift_68_three = 10,
        Small_gift_68_four = 11,
    }
}
