namespace Games.GlobeDefine
{
    public enum EItemColor
    {
        EM_ITEM_COLOR_BLUE = 0,
        EM_ITEM_COLOR_RED = 1,
    }
}
