namespace Garrevex
{
    /// <summary>
    /// Sound ids (rows of the sound table) of the artifact panel's effects. No caller fixes the
    /// numbers, so they run in order of first use; an id with no row plays nothing.
    /// </summary>
    public static class JalvoLiaAudio
    {
        public const int JalvoLiaAudio_shenqi_right = 1;
        public const int JalvoLiaAudio_shenqi_enter = 2;
        public const int JalvoLiaAudio_shenqi_touch = 3;
    }
}
