namespace Garrevex
{
    /// <summary>Int constants that callers switch on and pass as ints.</summary>
    public static class SystemMusicDefine
    {
        public const int CLOSE = 0;
        public const int OPEN = 1;
    }
}
