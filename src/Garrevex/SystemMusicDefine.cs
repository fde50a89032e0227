namespace Garrevex
{
    public enum SystemMusicDefine
    {
        CLOSE = 0,
        OPEN = 1,
    }
}
