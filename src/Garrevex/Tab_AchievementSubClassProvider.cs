namespace Garrevex
{
    /// <summary>
    /// Table holder for achievement sub-class rows.
    /// </summary>
    public class Tab_AchievementSubClassProvider : DataInstance<Tab_AchievementSubClass>
    {
 
    }
}
