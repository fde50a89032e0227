/*
 * Binds DataInstance to Tab_EquipAttrRate rows; declares no members of its own.
 */
namespace Garrevex
{
    public class Tab_EquipAttrRateProvider : DataInstance<Tab_EquipAttrRate>
    {
    }
}
