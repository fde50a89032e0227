/*
 * Declares the data container for Tab_HuanJingType rows by deriving from DataInstance.
 */
namespace Garrevex
{
	public class Tab_HuanJingTypeProvider : DataInstance<Tab_HuanJingType>
	{
	}
}
