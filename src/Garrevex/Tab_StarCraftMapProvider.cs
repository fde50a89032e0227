/*
 * Specializes DataInstance for Tab_StarCraftMap rows, adding no members of its own.
 */
namespace Garrevex
{
	public class Tab_StarCraftMapProvider : DataInstance<Tab_StarCraftMap>  
	{
	}
}
