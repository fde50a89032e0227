/*
 * Declares the data container for Tab_HuanJingEquipStar rows by deriving from DataInstance.
 */
namespace Garrevex
{
	public class Tab_HuanJingEquipStarProvider : DataInstance<Tab_HuanJingEquipStar>
	{
	}
}
