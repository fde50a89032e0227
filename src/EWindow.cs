/// <summary>
/// Identifies windows by number; the change-job-skill tip is window 0.
/// </summary>
public enum EWindow
{
    eWindow_ChangeJobSkillTip = 0,
}
