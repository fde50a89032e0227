/*
 * Names the DataInstance container for Tab_WorldBossRelifeTimeByDAU rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_WorldBossRelifeTimeByDAUProvider : DataInstance<Tab_WorldBossRelifeTimeByDAU>
	{
	}
}
