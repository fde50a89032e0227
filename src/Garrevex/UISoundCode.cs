/*
 * Three sound codes numbered 0 to 2; BAILE, at 0, is the enum's default value.
 */
namespace Garrevex
{
    public enum UISoundCode
    {
        BAILE = 0,
        GUANBI = 1,
        CLICK = 2,
    }
}
