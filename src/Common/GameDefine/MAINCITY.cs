/*
 * A single member, CITIZENSHIP, at 0, which is the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum MAINCITY
    {
        CITIZENSHIP = 0,
    }
}
