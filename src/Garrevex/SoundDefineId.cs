namespace Garrevex
{
    /// <summary>
    /// Sound ids, passed to SoundManager.PlaySoundEffect as ints.
    /// </summary>
    public static class SoundDefineId
    {
        public const int SelectUI = 0;
    }
}
