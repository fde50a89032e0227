/*
 * One mask value, EChannelMask_OverSea, equal to 11; no member is 0.
 */
namespace Garrevex
{
    public enum EChannalMask
    {
        EChannelMask_OverSea = 11,
    }
}
