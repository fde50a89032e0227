/*
 * Declares the Tab_WingBase provider as an empty subclass of DataInstance.
 */
namespace Garrevex
{
	public class Tab_WingBaseProvider : DataInstance<Tab_WingBase>
	{
	}
}
