/*
 * Declares the data container for Tab_HuanJingEquipSlot rows by deriving from DataInstance.
 */
namespace Garrevex
{
	public class Tab_HuanJingEquipSlotProvider : DataInstance<Tab_HuanJingEquipSlot>
	{
	}
}
