/// <summary>
/// System sound ids, passed to SoundManager.PlaySoundEffect as ints.
/// </summary>
public static class SystemSound
{
    public const int UI_ClickTabToggle = 0;
}
