/*
 * Declares the data container for Tab_HuLingBase rows by deriving from DataInstance.
 */
namespace Garrevex
{
	public class Tab_HuLingBaseProvider : DataInstance<Tab_HuLingBase>
	{
	}
}
