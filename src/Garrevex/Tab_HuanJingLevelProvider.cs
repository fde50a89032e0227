/*
 * Declares the data container for Tab_HuanJingLevel rows by deriving from DataInstance.
 */
namespace Garrevex
{
	public class Tab_HuanJingLevelProvider : DataInstance<Tab_HuanJingLevel>
	{
	}
}
