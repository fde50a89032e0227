namespace Games.GlobeDefine
{
    public enum SelectWingType
    {
        ALL = 0,
        NORMAL = 1,
        SPECIAL = 2,
        INVALID = 3,
    }
}
