/*
 * Binds the generic DataInstance base to Tab_DiamondSet rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_DiamondSetProvider : DataInstance<Tab_DiamondSet>
	{
	}
}
