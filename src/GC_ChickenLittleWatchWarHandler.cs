/*
 * Switches to watching a match: it closes UI 533 if it is open, closes the skill root, and sends
 * the message's player guid list to listeners.
 */
using Games.LogicObj;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class GC_ChickenLittleWatchWarHandler
{
	public static void Execute(object msg)
	{
		GC_ChickenLittleWatchWar magic = msg as GC_ChickenLittleWatchWar;
		if (magic == null)
		{
			return;
		}
		if (UIManager.GetUIByUIInfo(533) != null)
		{
			UIManager.CloseUI(533, true, false, null, new object[0]);
		}
		CEventManager.Instance.FireEvent(EEventType.Event_CloseSkillRoot, null);
		CEventManager.Instance.FireEvent<List<long>>(EEventType.Event_GetChickenLittleGuardData, magic.PlayerGuid, null);
	}
}
