/*
 * Operation codes numbered 0 through 6 without gaps; EYGOT_JINRU is the default.
 */
namespace Garrevex
{
    public enum EYunGouOptType
    {
        EYGOT_JINRU = 0,
        EYGOT_LINGQUJIANGLI = 1,
        EYGOT_LASTPERIOD = 2,
        EYGOT_BUY = 3,
        EYGOT_ALLBUY = 4,
        EYGOT_CHECKAWARD = 5,
        EYGOT_AddSuperCount = 6,
    }
}
