/*
 * Binds Tab_NpcPatrolPath rows to the generic DataInstance container.
 */
namespace Garrevex
{
	public class Tab_NpcPatrolPathProvider : DataInstance<Tab_NpcPatrolPath>
	{
	}
}
