/// <summary>
/// Sound ids and the volume rate of the plain UI sounds (SoundManager.PlaySoundEffect): the normal
/// button click is sound 22003, the lighter mixed click 22021, played at full volume.
/// </summary>
public static class AudioConst
{
    public const int UI_Click_Btn_Normal = 22003;
    public const int UI_Click_Btn_Mix = 22021;
    public const float UI_FX = 1f;
}
