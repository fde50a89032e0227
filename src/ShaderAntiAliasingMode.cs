/// <summary>
/// Anti-aliasing sample counts for QualitySettings.antiAliasing.
/// </summary>
public enum ShaderAntiAliasingMode
{
    ANTI_ALIASING_MODE_LOW = 2,
}
