/*
 * Names the activity menu kinds, XunBao as 0 and AmuseLuckBox as 1.
 */
namespace Garrevex
{
    public enum ActivityMenuType
    {
        XunBao = 0,
        AmuseLuckBox = 1,
    }
}
