/*
 * Reacts to an encouragement reply by its Result code, showing tips and refreshing copy-scene UI.
 * The morale shown to the player is derived from two mission counters, at 10 per counted
 * encouragement. Whatever the result, the counters are read again at the end, and UI 241 is closed
 * when they total 10.
 */
using System;
using Garrevex;

public class GC_ExpEncourage_RetHandler
{
	public static void Execute(object msg)
	{
		GC_ExpEncourage_Ret gc_ExpEncourage_Ret = msg as GC_ExpEncourage_Ret;
		if (gc_ExpEncourage_Ret == null)
		{
			return;
		}
		if (gc_ExpEncourage_Ret.Result == 0)
		{
			int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement);
			int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoEncouragement);
			// E.g. counters of 3 and 2 give (3+2)*10 = 50 as the tip's argument.
			int morale = (missionDataById + missionDataById2) * 10;
			MessageTipManager.ShowTips(50024, new object[]
			{
				morale
			});
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateCopySceneStage, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateExpEncourage, null);
			// Once the bound-money counter reaches 5, listeners are told to switch to
			// encouragement type 2.
			if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement) >= 5)
			{
				CEventManager.Instance.FireEvent<int>(EEventType.Event_SwitchEncourageType, 2, null);
			}
		}
		else if (gc_ExpEncourage_Ret.Result == 122)
		{
			MessageTipManager.ShowTips(50027, new object[0]);
		}
		else if (gc_ExpEncourage_Ret.Result == 63)
		{
			// Result 63 only shows a tip for Type 2; other types pass silently.
			if (gc_ExpEncourage_Ret.Type == 2)
			{
				MessageTipManager.ShowTips(50026, new object[0]);
			}
		}
		else if (gc_ExpEncourage_Ret.Result == 88)
		{
			if (gc_ExpEncourage_Ret.Type == 2)
			{
				MessageTipManager.ShowTips(3104, new object[0]);
			}
			if (gc_ExpEncourage_Ret.Type == 1)
			{
				MessageTipManager.ShowTips(3103, new object[0]);
			}
			// Type 3 refreshes the stage UI and picks its tip by whether any encouragement is
			// counted yet: a zero total shows a tip with no argument, otherwise the tip shows the
			// morale value.
			if (gc_ExpEncourage_Ret.Type == 3)
			{
				int missionDataById3 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement);
				int missionDataById4 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoEncouragement);
				int morale2 = (missionDataById3 + missionDataById4) * 10;
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateCopySceneStage, null);
				if (missionDataById3 + missionDataById4 == 0)
				{
					MessageTipManager.ShowTips(50043, new object[0]);
				}
				else
				{
					MessageTipManager.ShowTips(50042, new object[]
					{
						morale2
					});
				}
			}
		}
		// This runs for every Result, errors included, and re-reads the counters instead of
		// reusing the values from the branches above.
		int missionDataById5 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement);
		int missionDataById6 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoEncouragement);
		// Only an exact combined total of 10 triggers the close.
		if (missionDataById5 + missionDataById6 == 10)
		{
			UIManager.CloseUI(241, true, false, null, new object[0]);
		}
	}
}
