/*
 * Names the DataInstance container for Tab_WorldLevelTreasure rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_WorldLevelTreasureProvider : DataInstance<Tab_WorldLevelTreasure>
	{
	}
}
