/*
 * Declares an empty subclass of DataInstance typed on Tab_SYHFestivalCarnivalReward, adding no
 * members.
 */
namespace Garrevex
{
	public class Tab_SYHFestivalCarnivalRewardProvider : DataInstance<Tab_SYHFestivalCarnivalReward>
	{
	}
}
