/*
 * Defines an enum of VIP limit kinds; it has only one member, whose value is 0.
 */
namespace Garrevex
{
    public enum VipLimitType
    {
        /// <summary>
        /// As 0, this member is also default(VipLimitType), so an unassigned field of this type
        /// reads as this member.
        /// </summary>
        VipLimitType_getVoucherLimit = 0,
    }
}
