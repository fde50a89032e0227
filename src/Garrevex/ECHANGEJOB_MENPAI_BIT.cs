/*
 * Holds one value, ECMB_TYPESTEP, set to 10; no member is 0.
 */
namespace Garrevex
{
    public enum ECHANGEJOB_MENPAI_BIT
    {
        ECMB_TYPESTEP = 10,
    }
}
