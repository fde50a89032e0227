/*
 * Binds the generic DataInstance base to Tab_DiamondStrengthen rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_DiamondStrengthenProvider : DataInstance<Tab_DiamondStrengthen>
	{
	}
}
