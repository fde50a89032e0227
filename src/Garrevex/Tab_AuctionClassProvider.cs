/*
 * Binds DataInstance to Tab_AuctionClass rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_AuctionClassProvider : DataInstance<Tab_AuctionClass>
	{
	}
}
