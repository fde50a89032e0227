/*
 * Handles a newly added war pet: it stores the pet, fires refresh events for the pet and tactical
 * panels, and rechecks the pet button red point. For every pet after the first, it opens UI 335
 * and shows the new-model screen from the open callback.
 */
using Games.GlobeDefine;
using Garrevex;
using System;
using UnityEngine;

public class GC_AddWarPetHandler
{
	public static void Execute(object msg)
	{
		GC_AddWarPet vMsg = msg as GC_AddWarPet;
		if (vMsg == null)
		{
			return;
		}
		// This is checked before AddWarPetData, so it describes the state before this pet. The
		// first pet anchors the skill bar instead of showing the new-model screen.
		bool flag = GameManager.gameManager.PlayerDataPool.WarPetData.IsFirstGetWarPet();
		if (flag)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_AutoAnchorSkillBar, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIWarPetSkillIcon, null);
		}
		GameManager.gameManager.PlayerDataPool.WarPetData.AddWarPetData(vMsg.WarPetData);
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_AddWarPet, false, null);
		CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab, null);
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateTacticalLeftPanel, true, null);
		if (!flag)
		{
			UIManager.ShowUI(335, delegate(bool b, object[] param)
			{
				// The pet guid is narrowed to int for this event payload.
				CEventManager.Instance.FireEvent<int, GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, (int)vMsg.WarPetData.Guid, GetNewModelType.NewModel_WarPet, null, null);
				Tab_WarPetBase dataById = DataInstance<Tab_WarPetBase>.Instance.GetDataById(vMsg.WarPetData.TabId);
				// The star level is sent only for generation 2 pets whose table row exists.
				if (dataById != null && dataById.Generation == 2)
				{
					CEventManager.Instance.FireEvent<int>(EEventType.Event_GetWarPetModelShowStarCount, vMsg.WarPetData.warPetStarLevel, null);
				}
			}, new object[0]);
		}
		GameManager.gameManager.UpAndRedPointManager.CheckWarPetBtnRedPoint();
	}
}
