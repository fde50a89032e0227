/*
 * On a matching message, opens UI 581 and fires the scene-end panel event once the UI callback
 * runs.
 */
using Garrevex;
using UnityEngine;

public class GC_ChooseGoldMoneyRetHandler
{
	public static void Execute(object msg)
	{
		if (!(msg is GC_ChooseGoldMoney))
		{
			return;
		}
		UIManager.ShowUI(581, delegate(bool vSync, object[] vParam)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_CoinSelectSceneEndPanel, null);
		}, new object[0]);
	}
}
