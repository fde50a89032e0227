/*
 * Four control states numbered 0 to 3; NONE is 0, so an unset value reads as NONE.
 */
namespace Games.GlobeDefine
{
    public enum XiLianControlState
    {
        NONE = 0,
        OPEN = 1,
        CANOPEN = 2,
        NOOPEN = 3,
    }
}
