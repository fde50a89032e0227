/*
 * Specializes DataInstance for Tab_MissionBase rows and adds no members of its own.
 */
namespace Garrevex
{
    public class Tab_MissionBaseProvider : DataInstance<Tab_MissionBase>
    {
    }
}
