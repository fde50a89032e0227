/// <summary>
/// Effect values for EffectManager.CreateEffect: UIPanel is the render queue where NGUI panels start.
/// </summary>
public enum RS
{
    UIPanel = 3000,
}
