/*
 * Three section item handling kinds numbered 0 to 2 without gaps; EventCustomFunc is the default.
 */
namespace Games.GlobeDefine
{
    public enum SectionItemType
    {
        EventCustomFunc = 0,
        EventScript = 1,
        MissionHandle = 2,
    }
}
