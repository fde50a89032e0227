/*
 * Binds the Tab_RechargeRebate row type to the generic DataInstance base and adds nothing.
 */
namespace Garrevex
{
	public class Tab_RechargeRebateProvider :DataInstance<Tab_RechargeRebate>
	{
	}


}
