namespace Games.GlobeDefine
{
    public enum EChangeNameResule
    {
        Success = 0,
    }
}
