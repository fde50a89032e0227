/*
 * One member, MOUNTOPEN, valued 0, which is also the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum LIMIT_FUNCTION_OPEN
    {
        MOUNTOPEN = 0,
    }
}
