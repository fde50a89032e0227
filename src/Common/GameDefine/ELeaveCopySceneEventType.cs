/*
 * Two leave events: Type_TianJiaoZhan zero, ELCSE_OpenActivity one.
 */
namespace Games.GlobeDefine
{
    public enum ELeaveCopySceneEventType
    {
        Type_TianJiaoZhan = 0,
        ELCSE_OpenActivity = 1,
    }
}
