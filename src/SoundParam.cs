/// <summary>
/// Volume rates for SoundManager.PlaySoundEffect.
/// </summary>
public static class SoundParam
{
    public const float s_SoundEffectRateDefault = 1f;
}
