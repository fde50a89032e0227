/*
 * Seven function keys numbered 0 through 6; Guild, zero, is the default.
 */
namespace Garrevex
{
    public enum FunctionEnum
    {
        Guild = 0,
        M156_USE = 1,
        mats_boss = 2,
        M141_USE = 3,
        Equipments = 4,
        DiamondCHeck = 5,
        HunJiangCurrencyCheck = 6,
    }
}
