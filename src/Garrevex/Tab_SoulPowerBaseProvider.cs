/*
 * Specializes DataInstance for Tab_SoulPowerBase rows, adding no members of its own.
 */
namespace Garrevex
{
	public class Tab_SoulPowerBaseProvider : DataInstance<Tab_SoulPowerBase>  
	{
	}
}
