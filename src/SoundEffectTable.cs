/// <summary>
/// Sound ids (Client/Sounds.txt rows) for SoundManager.PlaySoundEffect: 22003 is the button click, 22021 the light button, 22002 the window close, 22000 the received sound.
/// </summary>
public static class SoundEffectTable
{
    public const int CLICK_OK = 22003;
}
