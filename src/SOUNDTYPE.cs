/// <summary>
/// Sound ids of UI operations, passed to SoundManager.PlaySoundEffect as ints.
/// </summary>
public static class SOUNDTYPE
{
    public const int COMMON_OP = 0;
    public const int ST_UI_BUTTON_PREV_PAGE = 1;
}
