/*
 * One function event, Event_CheckUpdate, equal to zero.
 */
namespace Games.GlobeDefine
{
    public enum EFuncEvent
    {
        Event_CheckUpdate = 0,
    }
}
