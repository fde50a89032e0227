/*
 * Table type for Tab_EquipZhuHun rows; all behavior comes from DataInstance.
 */
namespace Garrevex
{
	public class Tab_EquipZhuHunProvider : DataInstance<Tab_EquipZhuHun>
	{
	}
}
