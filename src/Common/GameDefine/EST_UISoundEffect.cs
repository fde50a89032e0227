namespace Games.GlobeDefine
{
    public enum EST_UISoundEffect
    {
        ButtonClickDefalut = 0,
    }
}
