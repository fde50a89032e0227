namespace Garrevex
{
    /// <summary>CG_ActivityPray_Ask / GC_ActivityPray_Ret Action: 1 one wish, 2 several wishes (count in Param), 3 exchange.</summary>
    public enum ActivityPrayAction
    {
        WishStart1 = 1,
        WishStart2 = 2,
        WishExchange = 3,
    }
}
