/*
 * Specializes DataInstance for Tab_SoulPowerLevelUp rows, adding no members of its own.
 */
namespace Garrevex
{
	public class Tab_SoulPowerLevelUpProvider : DataInstance<Tab_SoulPowerLevelUp>  
	{
	}
}
