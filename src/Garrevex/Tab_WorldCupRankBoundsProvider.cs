/*
 * Names the DataInstance container for Tab_WorldCupRankBounds rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_WorldCupRankBoundsProvider : DataInstance<Tab_WorldCupRankBounds>
	{
	}
}
