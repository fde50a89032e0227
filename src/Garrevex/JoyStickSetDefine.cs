namespace Garrevex
{
    /// <summary>Int constants that callers switch on and pass as ints.</summary>
    public static class JoyStickSetDefine
    {
        public const int HIDE = 0;
        public const int SHOW = 1;
    }
}
