/*
 * Stores the Chicken Little gift and mission data sent with the UI-open message. It then runs the
 * global red-point check after both stores, so the check reads the new data.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

public class GC_OpenChickenLittleUIHandler
{
	public static void Execute(object msg)
	{
		GC_OpenChickenLittleUI gc_OpenChickenLittleUI = msg as GC_OpenChickenLittleUI;
		if (gc_OpenChickenLittleUI == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.ChickenLittleGiftData = gc_OpenChickenLittleUI.ChickenLittleGiftData;
		GameManager.gameManager.PlayerDataPool.ChickenLittleMissionData = gc_OpenChickenLittleUI.ChickenLittleMissionData;
		CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
	}
}
