/*
 * Binds DataInstance to Tab_AuctionItem rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_AuctionItemProvider : DataInstance<Tab_AuctionItem>
	{
	}
}
