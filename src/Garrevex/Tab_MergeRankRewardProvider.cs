/*
 * Binds the generic DataInstance container to Tab_MergeRankReward rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_MergeRankRewardProvider : DataInstance<Tab_MergeRankReward>
	{
	}
}
