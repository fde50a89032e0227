/*
 * Consume types; ECT_Diamond, at 0, is the only member and the default.
 */
namespace Garrevex
{
    public enum EConsumeType
    {
        ECT_Diamond = 0,
    }
}
