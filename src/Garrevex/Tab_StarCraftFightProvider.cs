/*
 * Specializes DataInstance for Tab_StarCraftFight rows, adding no members of its own.
 */
namespace Garrevex
{
	public class Tab_StarCraftFightProvider : DataInstance<Tab_StarCraftFight>  
	{
	}
}
