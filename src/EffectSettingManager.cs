using Games.GlobeDefine;

/// <summary>
/// The effect quality in force and the transparency of the main UI's effects. The quality starts
/// from the saved preference; GameSettingManager saves and sets it when the player changes it.
/// </summary>
public class EffectSettingManager
{
    private static EffectSettingManager s_Instance;

    public static EffectSettingManager Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new EffectSettingManager();
            }
            return s_Instance;
        }
    }

    private EffectSettingManager()
    {
        CurrentSetting = (EffectMode)PlayerPreferenceData.EffectMode;
        MainUIEffectAlpha = 1f;
    }

    public EffectMode CurrentSetting { get; set; }

    /// <summary>
    /// 0 (hidden) to 1 (opaque).
    /// </summary>
    public float MainUIEffectAlpha { get; set; }
}
