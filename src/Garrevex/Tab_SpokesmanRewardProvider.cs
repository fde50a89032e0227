/*
 * Specializes DataInstance for Tab_SpokesmanReward rows, adding no members of its own.
 */
namespace Garrevex
{
	public class Tab_SpokesmanRewardProvider : DataInstance<Tab_SpokesmanReward>  
	{
	}
}
