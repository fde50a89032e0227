/*
 * Two open types: world boss zero, personal boss one.
 */
namespace Games.GlobeDefine
{
    public enum EPCOpenType
    {
        Type_WorldBoss = 0,
        Type_PersonalBoss = 1,
    }
}
