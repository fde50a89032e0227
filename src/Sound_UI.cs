/// <summary>
/// Sound ids (Client/Sounds.txt rows) for SoundManager.PlaySoundEffect: 22003 is the button click, 22021 the light button, 22002 the window close, 22000 the received sound.
/// </summary>
public static class Sound_UI
{
    public const int Sound_achievements_Finish = 22000;
    public const int Sound_Jinliang_18 = 22002;
    public const int Sound_Jinliang_19 = 22003;
}
