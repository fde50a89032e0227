/*
 * Replaces the stored Chicken Little mission data with the reward reply's copy. It then passes
 * that same data to the mission-reward event, storing first so that listeners reading
 * PlayerDataPool see it.
 */
using UnityEngine;
using Garrevex;

public class GC_RewardChickenLittleMissionHandler
{
	public static void Execute(object msg)
	{
		GC_RewardChickenLittleMission gc_RewardChickenLittleMission = msg as GC_RewardChickenLittleMission;
		if (gc_RewardChickenLittleMission == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ChickenLittleMissionData = gc_RewardChickenLittleMission.ChickenLittleMissionData;
		CEventManager.Instance.FireEvent(EEventType.Event_GetChickenLittleMissionReward, gc_RewardChickenLittleMission.ChickenLittleMissionData);
	}
}
