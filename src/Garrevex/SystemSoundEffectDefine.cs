namespace Garrevex
{
    public enum SystemSoundEffectDefine
    {
        CLOSE = 0,
        OPEN = 1,
    }
}
