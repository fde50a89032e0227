/*
 * Restores cross-server activity state. If a Chicken Little round is running, it sets the same
 * game flag, UI close and main-UI event as a round start. Separately, when ActivityId was sent, it
 * re-initializes the activity data from the id, end time, identity and mushroom time and has the
 * panel rebuild.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;

public class GC_KuaFuActivityDataHandler
{
	public static void Execute(object msg)
	{
		GC_KuaFuActivityData gc_KuaFuActivityData = msg as GC_KuaFuActivityData;
		if (gc_KuaFuActivityData == null)
		{
			return;
		}
		if (gc_KuaFuActivityData.IsChickenLittleGaming)
		{
			GameManager.gameManager.PlayerDataPool.IsChickenLittleGaming = true;
			UIManager.CloseUI(534, true, false, null, new object[0]);
			CEventManager.Instance.FireEvent(EEventType.Event_ShowKuaFuActivityMainUI, null);
		}
		KuaFuActivityData kuaFuActivityData = GameManager.gameManager.PlayerDataPool.KuaFuActivityData;
		if (gc_KuaFuActivityData.ActivityIdSpecified)
		{
			kuaFuActivityData.InitKuaFuActivityData(gc_KuaFuActivityData.ActivityId, gc_KuaFuActivityData.EndTime, gc_KuaFuActivityData.Identity, gc_KuaFuActivityData.EnergyMushroomTime);
			CEventManager.Instance.FireEvent(EEventType.Event_InitKuaFuActivityPanel, null);
		}
	}
}
