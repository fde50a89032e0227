/*
 * Table type for Tab_EquipStrengthen rows; all behavior comes from DataInstance.
 */
namespace Garrevex
{
	public class Tab_EquipStrengthenProvider : DataInstance<Tab_EquipStrengthen>
	{
	}
}
