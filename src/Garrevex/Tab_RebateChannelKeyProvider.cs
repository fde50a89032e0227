/*
 * Binds the Tab_RebateChannelKey row type to the generic DataInstance base and adds nothing.
 */
namespace Garrevex
{
	public class Tab_RebateChannelKeyProvider :DataInstance<Tab_RebateChannelKey>
	{
	}


}
