/*
 * Specializes DataInstance for Tab_MiniMap rows and adds no members of its own.
 */
namespace Garrevex
{
	public class Tab_MiniMapProvider : DataInstance<Tab_MiniMap>
	{
	}
}
