/*
 * Lists a single show type, ECIST_WorldBoss, whose value is zero.
 */
namespace Games.GlobeDefine
{
    public enum CommonItemShowType
    {
        ECIST_WorldBoss = 0,
    }
}
