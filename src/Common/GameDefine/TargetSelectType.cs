/*
 * One member, ALL, at 0, which is also the enum's default value.
 */
namespace Games.GlobeDefine
{
    public enum TargetSelectType
    {
        ALL = 0,
    }
}
