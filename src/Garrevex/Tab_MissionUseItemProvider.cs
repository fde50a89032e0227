/*
 * Specializes DataInstance for Tab_MissionUseItem rows, adding no members of its own.
 */
namespace Garrevex
{
    public class Tab_MissionUseItemProvider : DataInstance<Tab_MissionUseItem>
    {
    }
}
