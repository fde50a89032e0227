/*
 * Specializes DataInstance for Tab_SoulPowerDecompose rows, adding no members of its own.
 */
namespace Garrevex
{
	public class Tab_SoulPowerDecomposeProvider : DataInstance<Tab_SoulPowerDecompose>  
	{
	}
}
