/*
 * Declares the data container for Tab_HuanJingJiBan rows by deriving from DataInstance.
 */
namespace Garrevex
{
	public class Tab_HuanJingJiBanProvider : DataInstance<Tab_HuanJingJiBan>
	{
	}
}
