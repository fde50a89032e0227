/// <summary>
/// Animation types of UIAnimationUtil.AddPopUIAnimation (1: fade and slide down).
/// </summary>
public static class AnimationTypeUI
{
    public const int COMMON_UI_OPEN_TYPE1 = 1;
}
