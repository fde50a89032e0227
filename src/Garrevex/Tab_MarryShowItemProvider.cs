/*
 * Binds the generic DataInstance container to Tab_MarryShowItem rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_MarryShowItemProvider : DataInstance<Tab_MarryShowItem>
	{
	}
}
