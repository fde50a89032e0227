/*
 * Four join limit kinds, numbered 0 to 3 in declared order.
 */
namespace Garrevex
{
    public enum JOIN_LIMIT_TYPE
    {
        JOIN_LIMIT_TYPE_LEVEL = 0,
        JOIN_LIMIT_TYPE_ADVANCED = 1,
        JOIN_LIMIT_TYPE_SORCERERCAREER = 2,
        JOIN_LIMIT_TYPE_LOWERLIMIT = 3,
    }
}
