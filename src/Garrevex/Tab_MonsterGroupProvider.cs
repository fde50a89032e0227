/*
 * Binds Tab_MonsterGroup rows to the generic DataInstance container.
 */
namespace Garrevex
{
	public class Tab_MonsterGroupProvider : DataInstance<Tab_MonsterGroup>
	{
	}
}
