/*
 * Binds Tab_CrushingBlow rows to DataInstance<T>, adding no members.
 */
namespace Garrevex
{
	public class Tab_CrushingBlowProvider : DataInstance<Tab_CrushingBlow>
	{
	}
}
