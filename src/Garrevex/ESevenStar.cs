/*
 * Beidou is 1 and YaoGuang is 7, so 0 and 2 to 6 have no names.
 */
namespace Garrevex
{
    public enum ESevenStar
    {
        Beidou = 1,
        YaoGuang = 7,
    }
}
