/*
 * Two award kinds: WorldAward at 0, which is the default, and GroupAward at 1.
 */
namespace Games.GlobeDefine
{
    public enum EWorldAwardType
    {
        WorldAward = 0,
        GroupAward = 1,
    }
}
