/*
 * Typed provider class for Tab_AchievementBase rows, adding no members.
 */
namespace Garrevex
{
    public class Tab_AchievementBaseProvider : DataInstance<Tab_AchievementBase>
    {
 
    }
}
