/*
 * Replaces the stored Chicken Little gift data with the reward reply's copy, then passes that same
 * data to the gift-reward event.
 */
using Garrevex;

public class GC_RewardChickenLittleGiftHandler
{
	public static void Execute(object msg)
	{
		GC_RewardChickenLittleGift gc_RewardChickenLittleGift = msg as GC_RewardChickenLittleGift;
		if (gc_RewardChickenLittleGift == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ChickenLittleGiftData = gc_RewardChickenLittleGift.ChickenLittleGiftData;
		CEventManager.Instance.FireEvent(EEventType.Event_GetChickenLittleGiftReward, gc_RewardChickenLittleGift.ChickenLittleGiftData);
	}
}
