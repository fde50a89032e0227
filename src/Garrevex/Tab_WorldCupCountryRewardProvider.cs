/*
 * Names the DataInstance container for Tab_WorldCupCountryReward rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_WorldCupCountryRewardProvider : DataInstance<Tab_WorldCupCountryReward>
	{
	}
}
