/*
 * An enum with no named members, so any value comes from a cast or the default 0.
 */
namespace Garrevex
{
    public enum EMenpai
    {
    }
}
