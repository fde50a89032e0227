/*
 * Maps a brawl reward reply's Result to a tip. Results 0 and 2 show a tip and stop, while 1 also
 * fires the reward-state refresh event with true. Unlisted results do nothing.
 */
using Garrevex;

public class GC_GetBrawlReward_RetHandler
{
	public static void Execute(object msg)
	{
		GC_GetBrawlReward_Ret gc_GetBrawlReward_Ret = msg as GC_GetBrawlReward_Ret;
		if (gc_GetBrawlReward_Ret == null)
		{
			return;
		}
		if (gc_GetBrawlReward_Ret.Result == 2)
		{
			MessageTipManager.ShowTips(2003279, new object[0]);
			return;
		}
		if (gc_GetBrawlReward_Ret.Result == 0)
		{
			MessageTipManager.ShowTips(42006, new object[0]);
			return;
		}
		if (gc_GetBrawlReward_Ret.Result == 1)
		{
			MessageTipManager.ShowTips(2003280, new object[0]);
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_RefreshBrawlRewardState, true, null);
		}
	}
}
