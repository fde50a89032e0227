/*
 * A single member, REPUTION_ENEMY, at 0, which is the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum REPUTION_TYPE
    {
        REPUTION_ENEMY = 0,
    }
}
