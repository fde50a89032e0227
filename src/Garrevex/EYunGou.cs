/*
 * One-member enum; EYG_Details is zero, so it is the default value.
 */
namespace Garrevex
{
    public enum EYunGou
    {
        EYG_Details = 0,
    }
}
