/*
 * Binds the generic DataInstance base to Tab_DiamondGongZhenEnum rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_DiamondGongZhenEnumProvider : DataInstance<Tab_DiamondGongZhenEnum>
	{
	}
}
