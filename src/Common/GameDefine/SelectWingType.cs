/*
 * Wing selections numbered 0 to 3; INVALID is 3, while the default value 0 is NORMAL.
 */
namespace Games.GlobeDefine
{
    public enum SelectWingType
    {
        NORMAL = 0,
        SPECIAL = 1,
        ALL = 2,
        INVALID = 3,
    }
}
