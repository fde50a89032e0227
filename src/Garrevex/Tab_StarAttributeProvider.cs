/*
 * Specializes DataInstance for Tab_StarAttribute rows, adding no members of its own.
 */
namespace Garrevex
{
	public class Tab_StarAttributeProvider : DataInstance<Tab_StarAttribute>  
	{
	}
}
