/*
 * Binds Tab_PVEAttackRate rows to the generic DataInstance container.
 */
namespace Garrevex
{
	public class Tab_PVEAttackRateProvider : DataInstance<Tab_PVEAttackRate>
	{
	}
}
