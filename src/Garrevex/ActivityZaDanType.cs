/*
 * ZaDan kinds with explicit codes: Egg is 109 and Apple 110.
 */
namespace Garrevex
{
    public enum ActivityZaDanType
    {
        Apple = 110,
        Egg = 109,
    }
}
