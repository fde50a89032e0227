/*
 * Two push-set operations: Get is zero, Set is one.
 */
namespace Games.GlobeDefine
{
    public enum ENUM_PushSet_Type
    {
        ENUM_PushSet_Type_Get = 0,
        ENUM_PushSet_Type_Set = 1,
    }
}
