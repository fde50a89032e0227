/*
 * One invest type, VIPINVEST, equal to the default value 0.
 */
namespace Garrevex
{
    public enum EInvestType
    {
        VIPINVEST = 0,
    }
}
