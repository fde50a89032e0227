/*
 * Specializes DataInstance for Tab_SoulPowerJieUp rows, adding no members of its own.
 */
namespace Garrevex
{
	public class Tab_SoulPowerJieUpProvider : DataInstance<Tab_SoulPowerJieUp>  
	{
	}
}
