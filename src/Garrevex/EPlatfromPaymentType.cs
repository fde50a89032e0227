/*
 * One member, EPlatfromPaymentType_2, whose value is 0 and not 2.
 */
namespace Garrevex
{
    public enum EPlatfromPaymentType
    {
        EPlatfromPaymentType_2 = 0,
    }
}
