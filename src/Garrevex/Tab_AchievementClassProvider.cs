namespace Garrevex
{
    /// <summary>
    /// Typed provider class for Tab_AchievementClass rows, adding no members.
    /// </summary>
    public class Tab_AchievementClassProvider : DataInstance<Tab_AchievementClass>
    {
 
    }
}
