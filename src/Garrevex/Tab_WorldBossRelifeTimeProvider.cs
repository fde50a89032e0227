/*
 * Names the DataInstance container for Tab_WorldBossRelifeTime rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_WorldBossRelifeTimeProvider : DataInstance<Tab_WorldBossRelifeTime>
	{
	}
}
