/*
 * Names the DataInstance container for Tab_WorldCupMatch rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_WorldCupMatchProvider : DataInstance<Tab_WorldCupMatch>
	{
	}
}
