/*
 * Binds the Tab_PVPAttackRate row type to the generic DataInstance base and adds nothing.
 */
namespace Garrevex
{
	public class Tab_PVPAttackRateProvider :DataInstance<Tab_PVPAttackRate>
	{
	}


}
