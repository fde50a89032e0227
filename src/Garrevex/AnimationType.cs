/*
 * Animation kinds; SCALE, with value 0, is the only one.
 */
namespace Garrevex
{
    public enum AnimationType
    {
        SCALE = 0,
    }
}
