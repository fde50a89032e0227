/*
 * Table type for Tab_EternalTreasureReward rows; all behavior comes from DataInstance.
 */
namespace Garrevex
{
	public class Tab_EternalTreasureRewardProvider : DataInstance<Tab_EternalTreasureReward>
	{
	}
}
