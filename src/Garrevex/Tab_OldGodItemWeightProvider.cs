/*
 * Binds Tab_OldGodItemWeight rows to the generic DataInstance container.
 */
namespace Garrevex
{
	public class Tab_OldGodItemWeightProvider : DataInstance<Tab_OldGodItemWeight>
	{
	}
}
