/*
 * Handles the server's list of newly opened functions. Execute stores the full open-state data,
 * then looks up the table row for each function id. It either shows an intro popup at once
 * (DelayTime -1) or schedules DelayPlay to show it after DelayTime seconds. In both cases a per-id
 * switch fires extra UI events and the guide manager is told about the opening. After the loop it
 * refreshes the common menu list and rechecks up and red points. FunctionOpen is a separate entry
 * that shows only the guide popup for one id.
 */
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

// Token: 0x02000E04 RID: 3588
public class GC_SyncFunctionOpen_Handler
{
	// Token: 0x06004E5D RID: 20061 RVA: 0x0029CC1C File Offset: 0x0029B01C
	public void FunctionOpen(object vDataObj, int nSelectNum = 1)
	{
		// The id is parsed from the object's string form, so vDataObj must render as an integer
		// such as 42, or int.Parse throws.
		int id = int.Parse(vDataObj.ToString());
		Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(id);
		if (vData.IsGuide)
		{
			// The event is fired inside the open callback rather than right after ShowUI, so it
			// goes out once UIManager reports the UI opened.
			UIManager.ShowUI(182, delegate(bool bSync, object[] vParams)
			{
				CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_OpenFuncInit, vData, null);
			}, new object[0]);
		}
	}

	// Token: 0x06004E5E RID: 20062 RVA: 0x0029CCA0 File Offset: 0x0029B0A0
	public static void Execute(object msg)
	{
		GC_SyncFunctionOpen gc_SyncFunctionOpen = msg as GC_SyncFunctionOpen;
		if (gc_SyncFunctionOpen == null)
		{
			return;
		}
		// The whole open-state data is replaced before any popup or event, so listeners below read
		// the new state.
		GameManager.gameManager.PlayerDataPool.FunctionOpen = gc_SyncFunctionOpen.FunctionOpenData;
		// The flag counts only when the server marked it as specified.
		if (gc_SyncFunctionOpen.IsCloseChangeJobSpecified && gc_SyncFunctionOpen.IsCloseChangeJob)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu, null);
		}
		if (gc_SyncFunctionOpen.FunctionIdList.Count > 0)
		{
			List<int> functionIdList = gc_SyncFunctionOpen.FunctionIdList;
			for (int i = 0; i < functionIdList.Count; i++)
			{
				// vData is declared inside the loop, so each callback below captures its own row
				// rather than the last one looked up.
				Tab_FunctionBase vData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(functionIdList[i]);
				// Ids with no table row are skipped, with no popup, switch event or guide update.
				if (!(vData == null))
				{
					// -1 means no delay, so the popup is chosen here; any other value hands the
					// popup to DelayPlay.
					if (vData.DelayTime == -1f)
					{
						if (gc_SyncFunctionOpen.SpecialFuncIdSpecified)
						{
							// Only special id 1, when it matches the current function, gets the
							// star soul popup, which also receives the message's IntParam.
							if (functionIdList[i] == gc_SyncFunctionOpen.SpecialFuncId && gc_SyncFunctionOpen.SpecialFuncId == 1)
							{
								UIManager.ShowUI(328, delegate(bool bSync, object[] vParams)
								{
									// The lambda captures the message, so IntParam is read when
									// the callback runs.
									CEventManager.Instance.FireEvent<Tab_FunctionBase, int>(EEventType.Event_ShowFunctionInitStarSoul, vData, gc_SyncFunctionOpen.IntParam, null);
								}, new object[0]);
							}
							else if (vData.IsShowUI)
							{
								UIManager.ShowUI(328, delegate(bool bSync, object[] vParams)
								{
									CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_ShowFunctionInit, vData, null);
								}, new object[0]);
							}
							else if (vData.IsGuide)
							{
								UIManager.ShowUI(182, delegate(bool bSync, object[] vParams)
								{
									CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_OpenFuncInit, vData, null);
								}, new object[0]);
							}
						}
						else if (vData.IsShowUI)
						{
							// Functions 17 and 10 never get this popup, even when IsShowUI is set.
							if (vData.ID != 17 && vData.ID != 10)
							{
								UIManager.ShowUI(328, delegate(bool bSync, object[] vParams)
								{
									CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_ShowFunctionInit, vData, null);
								}, new object[0]);
							}
						}
						else if (vData.IsGuide)
						{
							bool flag = true;
							// Function 507 starts hidden and is shown only if at least one
							// time-limit bag row passes LimitSpecialDiscount.CheckOpenState; an
							// empty table keeps it hidden.
							if (vData.ID == 507)
							{
								flag = false;
								List<Tab_TimeLimitBag> listData = DataInstance<Tab_TimeLimitBag>.Instance.ListData;
								for (int j = 0; j < listData.Count; j++)
								{
									if (LimitSpecialDiscount.CheckOpenState(listData[j]))
									{
										flag = true;
										break;
									}
								}
							}
							if (flag)
							{
								UIManager.ShowUI(182, delegate(bool bSync, object[] vParams)
								{
									CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_OpenFuncInit, vData, null);
								}, new object[0]);
							}
						}
					}
					else
					{
						// functionIdList[i] is passed as the id that DelayPlay compares with
						// SpecialFuncId after the wait.
						StartCoroutineManager.inst.StartCoroutine(GC_SyncFunctionOpen_Handler.DelayPlay(vData, gc_SyncFunctionOpen, functionIdList[i]));
					}
					// This runs for delayed and immediate functions alike, so these side effects
					// are never delayed.
					switch (vData.ID)
					{
					case 36:
					case 53:
					case 54:
					case 55:
					case 84:
					case 85:
					case 141:
					case 155:
					case 162:
					case 511:
						// For these ids, the top-right first-open entry is added only when the row
						// does not show tips.
						if (!vData.IsShowTips)
						{
							CEventManager.Instance.FireEvent<int>(EEventType.Event_AddTopRightFirstOpenDataId, vData.ID, null);
						}
						break;
					case 38:
						CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIRideBtnState, null);
						break;
					case 39:
						CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIFlyBtnState, null);
						break;
					case 40:
						CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainUIFuTiBtnState, null);
						break;
					case 42:
						// Ids 42, 43, 44, 60, 64 and 140 all open UI 292 and differ only in the
						// integer passed with the row.
						UIManager.ShowUI(292, delegate(bool bSync, object[] vParam)
						{
							CEventManager.Instance.FireEvent<Tab_FunctionBase, int>(EEventType.Event_InitGetSkill, vData, 2, null);
						}, new object[0]);
						break;
					case 43:
						UIManager.ShowUI(292, delegate(bool bSync, object[] vParam)
						{
							CEventManager.Instance.FireEvent<Tab_FunctionBase, int>(EEventType.Event_InitGetSkill, vData, 3, null);
						}, new object[0]);
						break;
					case 44:
						UIManager.ShowUI(292, delegate(bool bSync, object[] vParam)
						{
							CEventManager.Instance.FireEvent<Tab_FunctionBase, int>(EEventType.Event_InitGetSkill, vData, 5, null);
						}, new object[0]);
						break;
					case 45:
						CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu, null);
						break;
					case 51:
						CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoCombatBtn, null);
						// Opening this function fires the auto combat button event and also takes
						// the main player out of auto combat.
						Singleton<ObjManager>.Instance.MainPlayer.LeaveAutoCombat();
						break;
					case 57:
						CEventManager.Instance.FireEvent(EEventType.Event_GreenHandDone, null);
						CEventManager.Instance.FireEvent(EEventType.Event_ShowHpAndSelectTargetBtn, null);
						CEventManager.Instance.FireEvent(EEventType.Event_ShowAttackBtn, null);
						CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillBtn, null);
						CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateSkillInfo, false, null);
						break;
					case 58:
						CEventManager.Instance.FireEvent(EEventType.Event_ShowAttackBtn, null);
						break;
					case 59:
						CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillBtn, null);
						break;
					case 60:
						UIManager.ShowUI(292, delegate(bool bSync, object[] vParam)
						{
							CEventManager.Instance.FireEvent<Tab_FunctionBase, int>(EEventType.Event_InitGetSkill, vData, 0, null);
						}, new object[0]);
						break;
					case 64:
						UIManager.ShowUI(292, delegate(bool bSync, object[] vParam)
						{
							CEventManager.Instance.FireEvent<Tab_FunctionBase, int>(EEventType.Event_InitGetSkill, vData, 4, null);
						}, new object[0]);
						break;
					case 66:
						CEventManager.Instance.FireEvent(EEventType.Event_ShowHpUsed, null);
						break;
					case 83:
						CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu, null);
						break;
					case 140:
						UIManager.ShowUI(292, delegate(bool bSync, object[] vParam)
						{
							CEventManager.Instance.FireEvent<Tab_FunctionBase, int>(EEventType.Event_InitGetSkill, vData, 1, null);
						}, new object[0]);
						break;
					case 159:
					case 160:
					case 538:
						CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu, null);
						break;
					case 169:
						CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityTip, 1, null);
						break;
					case 170:
						CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityTip, 2, null);
						break;
					case 193:
						// The static flag is set before the red-point events fire, so any listener
						// reading it during them sees true.
						GameManager.PeiShiOpRedPoint = true;
						CEventManager.Instance.FireEvent(EEventType.Event_UpdateBottomMenuRedPoint, null);
						CEventManager.Instance.FireEvent<bool>(EEventType.Event_AttrTabShowRedPoint, true, null);
						break;
					case 197:
						CEventManager.Instance.FireEvent(EEventType.Event_OnOpenStarSoulSkill, null);
						break;
					case 503:
						CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu, null);
						break;
					case 505:
						GameManager.gameManager.PlayerDataPool.IsEquipTreasurePoint = true;
						break;
					case 540:
						CEventManager.Instance.FireEvent(EEventType.Event_SetFindExpBallActive, null);
						break;
					case 631:
						CEventManager.Instance.FireEvent(EEventType.Event_EquipCollectFunctionOpen, null);
						break;
					}
					// Every row that was found reaches the guide manager, after the switch has
					// run.
					GameManager.gameManager.GuideManager.OnGuideLimitChange(GameDefine_Globe.EGuideActiveType.GuideActive_Fuction, vData.ID);
				}
			}
		}
		// These two refreshes run once after the loop, even when the list is empty or no row was
		// found.
		CEventManager.Instance.FireEvent(EEventType.Event_CommonUpdateMenuList, null);
		GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
	}

	// Token: 0x06004E5F RID: 20063 RVA: 0x0029CD68 File Offset: 0x0029B168
	private static IEnumerator DelayPlay(Tab_FunctionBase vData, GC_SyncFunctionOpen vMsg, int nSpecialFuncId)
	{
		// WaitForSeconds uses scaled time, so the wait stretches when Time.timeScale is below 1.
		yield return new WaitForSeconds(vData.DelayTime);
		// The choice mirrors the immediate branch in Execute, with some differences. Special id 1
		// gets the ordinary ShowFunctionInit popup, and only when IsShowUI is set. Functions 17
		// and 10 are not excluded, and 507 gets no time-limit bag check.
		if (vMsg.SpecialFuncIdSpecified)
		{
			if (nSpecialFuncId == vMsg.SpecialFuncId && vMsg.SpecialFuncId == 1)
			{
				if (vData.IsShowUI)
				{
					UIManager.ShowUI(328, delegate(bool bSync, object[] vParams)
					{
						CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_ShowFunctionInit, vData, null);
					}, new object[0]);
				}
			}
			else if (vData.IsShowUI)
			{
				UIManager.ShowUI(328, delegate(bool bSync, object[] vParams)
				{
					CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_ShowFunctionInit, vData, null);
				}, new object[0]);
			}
			else if (vData.IsGuide)
			{
				UIManager.ShowUI(182, delegate(bool bSync, object[] vParams)
				{
					CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_OpenFuncInit, vData, null);
				}, new object[0]);
			}
		}
		else if (vData.IsShowUI)
		{
			UIManager.ShowUI(328, delegate(bool bSync, object[] vParams)
			{
				CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_ShowFunctionInit, vData, null);
			}, new object[0]);
		}
		else if (vData.IsGuide)
		{
			UIManager.ShowUI(182, delegate(bool bSync, object[] vParams)
			{
				CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_OpenFuncInit, vData, null);
			}, new object[0]);
		}
		yield break;
	}
}
