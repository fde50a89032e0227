/*
 * One scene id, ENUM_CRAZY_JUMP, equal to zero.
 */
namespace Games.GlobeDefine
{
    public enum ENUM_SCENEID
    {
        ENUM_CRAZY_JUMP = 0,
    }
}
