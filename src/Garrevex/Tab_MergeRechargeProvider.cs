/*
 * Binds the generic DataInstance container to Tab_MergeRecharge rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_MergeRechargeProvider : DataInstance<Tab_MergeRecharge>
	{
	}
}
