/// <summary>
/// Names for the pop-up animation types that UIAnimationUtil.AddPopUIAnimation takes as an int.
/// </summary>
public static class UICloseAnim
{
    // Type 2: one fade-in while sliding down 50 into place.
    public const int ONCE_ANIM_2 = 2;
}
