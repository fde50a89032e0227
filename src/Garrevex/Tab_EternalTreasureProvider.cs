/*
 * Table type for Tab_EternalTreasure rows; all behavior comes from DataInstance.
 */
namespace Garrevex
{
	public class Tab_EternalTreasureProvider : DataInstance<Tab_EternalTreasure>
	{
	}
}
