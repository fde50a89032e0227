/// <summary>
/// Names for the pop-up animation types that UIAnimationUtil.AddPopUIAnimation takes as an int.
/// </summary>
public static class UIAnimationEx
{
    public static class UIAnimationType
    {
        // Type 0 fades in and zooms from 0.9 past 1 and back.
        public const int EAT_ZOOMINOUT = 0;
    }
}
