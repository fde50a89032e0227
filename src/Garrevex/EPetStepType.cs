/*
 * One member, Step4, whose value is 0 and not 4.
 */
namespace Garrevex
{
    public enum EPetStepType
    {
        Step4 = 0,
    }
}
