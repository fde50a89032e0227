/*
 * Declares the Tab_WarPetItemDecompose provider as an empty subclass of DataInstance.
 */
namespace Garrevex
{
	public class Tab_WarPetItemDecomposeProvider : DataInstance<Tab_WarPetItemDecompose>
	{
	}
}
