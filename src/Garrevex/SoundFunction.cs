namespace Garrevex
{
    /// <summary>
    /// Sound ids of UI functions, passed to SoundManager.PlaySoundEffect as ints.
    /// </summary>
    public static class SoundFunction
    {
        public const int SoundEffect_EventBtnClick = 0;
        public const int SoundEffect_CloseUI = 1;
    }
}
