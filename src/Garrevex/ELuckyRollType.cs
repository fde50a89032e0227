/*
 * The low roll is 0 and the high roll is 1.
 */
namespace Garrevex
{
    public enum ELuckyRollType
    {
        Type_Low = 0,
        Type_High = 1,
    }
}
