/*
 * Names the DataInstance container for Tab_WorldCupShop rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_WorldCupShopProvider : DataInstance<Tab_WorldCupShop>
	{
	}
}
