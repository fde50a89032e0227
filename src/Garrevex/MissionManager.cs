/*
 * Client-side mission tracker and driver. It keeps the player's current missions in a
 * MissionContainer and sends accept, submit, abandon and skip requests over the network. It reacts
 * to updates pushed into it (AddMission, SetMissionState, SetMissionParam, SetMissionCommitFlag,
 * OnMissionAbandon) by firing UI events, playing stories, spawning scene effects and group points,
 * and auto-walking the player to the next NPC, monster or collection point. Most decisions read
 * static dictionaries loaded from the MissionBase, MissionLimit, MissionDictionary and
 * MissionRoundConfig tables. Callbacks given to the request methods are stored by key and fired
 * once when the matching update arrives. Static helpers turn configured follow text into display
 * strings through regex tokens, and GetMissionBonus builds reward lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;

namespace Garrevex
{
	/// <summary>
	/// Several methods reach this class again through GameManager.gameManager.MissionManager, so
	/// instance state such as Missions, CurMainMissionId and the option flags is expected to live
	/// on that one shared object.
	/// </summary>
	public class MissionManager
	{
		/// <summary>
		/// Created lazily by SyncMissionDict and nowhere else in this class. AddMission and
		/// SetMissionCommitFlag with a true flag dereference it, so a full sync has to run before
		/// those incremental updates.
		/// </summary>
		public MissionCache MissionCache;

		/// <summary>
		/// Colour tags in the bracketed form that the display strings here use, closed elsewhere by
		/// "[-]".
		/// </summary>
		public const string m_MainMissionColor = "[f5de98]";

		public const string m_DicMissionColor = "[ffffff]";

		/// <summary>
		/// Holds the same text as the done-colour literal that GetMissionFollowFormatTxt and
		/// RegexMissionString write inline. Editing this constant does not change those strings.
		/// </summary>
		public const string m_DoneMissionColor = "[34BA45]";

		/// <summary>
		/// Holds the same text that RegexParamColor writes inline around progress fractions.
		/// </summary>
		public const string m_ParamColor = "[90D4FF]";

		/// <summary>
		/// Static tables that every constructor call fills. The static helpers IsCopyMission,
		/// IsPuzzeRoundMission, IsMissionNeedFilter and GetMissionBranchSort also read them, so at
		/// least one MissionManager must have been built before those helpers run.
		/// </summary>
		private static Dictionary<int, Tab_MissionBase> missionBaseData;

		private static Dictionary<int, Tab_MissionLimit> missionLimitData;

		private static Dictionary<int, Tab_MissionDictionary> missionDic;

		/// <summary>
		/// Round configuration rows keyed by a mission's SubId. In this class only
		/// IsPuzzeRoundMission reads them.
		/// </summary>
		private static Dictionary<int, Tab_MissionRoundConfig> roundConfigs;

		public bool DoubleExpOption = false;

		/// <summary>
		/// Set in MissionSkip's option-box callback for SubId 19 missions when the callback
		/// argument is true. While it is set, later skips of that kind go straight to Mission_Skip
		/// without opening the box.
		/// </summary>
		public bool DailyMissionSkipOption = false;

		/// <summary>
		/// Same role as DailyMissionSkipOption, but for SubId 11 missions.
		/// </summary>
		public bool GuildMissionSkipOption = false;

		/// <summary>
		/// Mission_Skip raises this flag and AutoPathFindToAccept lowers it at its end. While it is
		/// raised, the copy-scene branch of OnMissionScriptAcceptedClick neither walks nor requests
		/// the copy scene.
		/// </summary>
		public bool IsStopAutoOnAccept = false;

		/// <summary>
		/// Makes the bag-full tip in OnAutoSearchFinish_CollectItem appear once. It is set after
		/// the first tip, and only the constructor clears it in this class.
		/// </summary>
		public bool IsBagfullTipsShow { get; set; }

		/// <summary>
		/// Missions 当前任务数据
		/// </summary>
		public MissionContainer Missions = new MissionContainer();

        /// <summary>
        /// Select count that AcceptFirstMission sends with its accept request.
        /// </summary>
        private const int MISSION_FIRST = 1;

        /// <summary>
        /// Callback shape for accept, submit and abandon requests. It receives the id of the
        /// mission the update concerned.
        /// </summary>
        public delegate void MissionDelegate(int nMissionId);

		/// <summary>
		/// Pending accept callbacks keyed by missionId + roundId × 10000000 (see Mission_Accept).
		/// OnMissionAccepted calls each one once and then removes it. A second registration under a
		/// key that is still pending is ignored, so the first caller's callback is the one that
		/// runs.
		/// </summary>
		private Dictionary<int, MissionManager.MissionDelegate> m_MissionAcceptDelegates = new Dictionary<int, MissionManager.MissionDelegate>();

		/// <summary>
		/// Pending submit callbacks keyed by plain mission id. OnMissionSumbit fires them once and
		/// removes them. Duplicate keys keep the first callback.
		/// </summary>
		private Dictionary<int, MissionManager.MissionDelegate> m_MissionSubmitDelegates = new Dictionary<int, MissionManager.MissionDelegate>();

		/// <summary>
		/// Pending abandon callbacks keyed by plain mission id. OnMissionAbandon fires them once
		/// and removes them.
		/// </summary>
		private Dictionary<int, MissionManager.MissionDelegate> m_MissionAbandonDelegates = new Dictionary<int, MissionManager.MissionDelegate>();

		/// <summary>
		/// Id of the current main-line mission, or -1 until AddMission or SyncMissionDict picks
		/// one. Every write here is also copied to GfxLogicBrige.Instance.CurMainMissionId, so the
		/// two values stay equal.
		/// </summary>
		public int CurMainMissionId = -1;

		/// <summary>
		/// Live scene-effect objects keyed by effect id. AddEffect uses it to replay an existing
		/// object instead of spawning a second one, and RemoveEffect uses it to find the object to
		/// destroy.
		/// </summary>
		private Dictionary<int, GameObject> m_MissionSceneEffectDict = new Dictionary<int, GameObject>();

		/// <summary>
		/// Role id of the NPC that the ReSelectNpc coroutine is currently retrying, or -1 when none
		/// is. It stops OnAutoSearchFinish_SelectNpc from starting a second retry coroutine for the
		/// same NPC.
		/// </summary>
		private int m_nIsSelectingId = -1;

		/// <summary>
		/// Anchor position of the last clicked mission item. The level-up click and ShowInShop
		/// convert it into the first UIRoot's local space to place UI 208. ShowInShop resets it to
		/// Vector3.zero after use, so zero means no fresh position.
		/// </summary>
		public Vector3 LastMissionItemPos { get; set; }

		public int LastItemMissionId { get; set; }

		/// <summary>
		/// Loads the four mission tables into the static dictionaries. Building another instance
		/// reloads them for all instances and for the static helpers.
		/// </summary>
		public MissionManager()
		{
			MissionManager.missionBaseData = DataInstance<Tab_MissionBase>.Instance.GetData();
			MissionManager.missionLimitData = DataInstance<Tab_MissionLimit>.Instance.GetData();
			MissionManager.missionDic = DataInstance<Tab_MissionDictionary>.Instance.GetData();
			MissionManager.roundConfigs = DataInstance<Tab_MissionRoundConfig>.Instance.GetData();
			this.IsBagfullTipsShow = false;
		}

		/// <summary>
		/// Only forgets the tracked effects. The next AddEffect for any id therefore builds a new
		/// object instead of replaying an old one.
		/// </summary>
		public void ClearMissionSceneEffect()
		{
			this.m_MissionSceneEffectDict.Clear();
		}

		/// <summary>
		/// On the first call for an id it creates the effect object, parents it under the active
		/// scene's MissionSceneEffect node when a scene is active, and caches it. Later calls
		/// replay the cached object. Example: AddEffect(5) twice creates the object once and plays
		/// it once more.
		/// </summary>
		public void AddEffect(int nMissionSceneEffectId)
		{
			GameObject oEffect;
			if (this.m_MissionSceneEffectDict.TryGetValue(nMissionSceneEffectId, out oEffect))
			{
				ObjFactory.Inst.CheckAndCreateObj<Obj_MissionSceneEffectClient>(oEffect, true, null).Play();
			}
			else
			{
				oEffect = Singleton<ObjManager>.Instance.CreateMissionSceneEffectObj(nMissionSceneEffectId);
				if (GameManager.gameManager.ActiveScene != null)
				{
					oEffect.transform.parent = GameManager.gameManager.ActiveScene.MissionSceneEffect.transform;
				}
				this.m_MissionSceneEffectDict.Add(nMissionSceneEffectId, oEffect);
			}
		}

		/// <summary>
		/// Stops the cached effect, drops it from the cache and destroys the GameObject. An id that
		/// was never added is ignored.
		/// </summary>
		public void RemoveEffect(int nMissionSceneEffectId)
		{
			GameObject oEffect;
			if (this.m_MissionSceneEffectDict.TryGetValue(nMissionSceneEffectId, out oEffect))
			{
				ObjFactory.Inst.CheckAndCreateObj<Obj_MissionSceneEffectClient>(oEffect, true, null).Stop();
				this.m_MissionSceneEffectDict.Remove(nMissionSceneEffectId);
				UnityEngine.Object.Destroy(oEffect);
			}
		}

		/// <summary>
		/// Applies a newly added mission in this order: MissionCache type bookkeeping, storing the
		/// unit, the accept side effects, then an NPC-board refresh. When the unit's MissionBase
		/// row has MissionType 0, it also becomes the current main mission. MissionCache must
		/// already exist (see SyncMissionDict).
		/// </summary>
		public void AddMission(WELTATROMissionUnit vMissionUnit)
		{
            MissionCache.CheckUpdateTypeDict(vMissionUnit.MissionId);
			this.Missions.AddMissionUnit(vMissionUnit);
			this.OnMissionAccepted(vMissionUnit.MissionId);
			this.OnMissionChanged();
			Tab_MissionBase tmbase;
			if (MissionManager.missionBaseData.TryGetValue(vMissionUnit.MissionId, out tmbase) && tmbase.MissionType == 0)
			{
				this.CurMainMissionId = vMissionUnit.MissionId;
				GfxLogicBrige.Instance.CurMainMissionId = this.CurMainMissionId;
			}
			// Mission ids 66 and 78 also fire the weather-system state event with false.
			if (vMissionUnit.MissionId == 66 || vMissionUnit.MissionId == 78)
			{
				CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetWeatherSystemState, false, null);
			}
		}

		/// <summary>
		/// Removes the unit, then refreshes the NPC boards, the shortcut panel and the mission
		/// list. It fires no abandon callback and does no group-point cleanup; OnMissionAbandon
		/// does those.
		/// </summary>
		public void DelMission(int nMissionId)
		{
			this.Missions.DelMissionUnit(nMissionId);
			this.OnMissionChanged();
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList, null);
		}

		/// <summary>
		/// The state is stored before OnMissionStateChange runs, so the handlers and event
		/// listeners read the updated container. nSelectNum only matters on the path for state 2.
		/// </summary>
		public void SetMissionState(int nMissionId, int nMissionState, int nSelectNum = 1)
		{
			this.Missions.SetMissionState(nMissionId, nMissionState);
			this.OnMissionChanged();
			this.OnMissionStateChange(nMissionId, nMissionState, nSelectNum);
		}

		public EMission_State GetMissionState(int nMissionId)
		{
			return this.Missions.GetMissionState(nMissionId);
		}

		/// <summary>
		/// Writes the param first so that OnMissionParamChange and the listeners of the events it
		/// fires see the new value.
		/// </summary>
		public void SetMissionParam(int nMissionId, int nParamIndex, int nParamValue)
		{
			this.Missions.SetMissionParam(nMissionId, nParamIndex, nParamValue);
			this.OnMissionChanged();
			this.OnMissionParamChange(nMissionId);
		}

		/// <summary>
		/// Replaces the whole container with the given snapshot and creates MissionCache on first
		/// use. It then picks a current main mission if none is set. When missions are held, the
		/// first key whose MissionBase row has MissionType 0 wins and the method returns. With no
		/// missions at all, it takes the first id from MissionCache.GetMissionCanAccept(0, -1) and
		/// looks up the MissionLimit row that has that same id. If that row's PreMission is not -1,
		/// PreMission becomes the current main mission.
		/// </summary>
		public void SyncMissionDict(WELTATROMission weltatroMissions)
		{
            if (this.MissionCache == null)
            {
                this.MissionCache = new MissionCache();
            }
			// A new container replaces the old one, so any unit state changed only on this side,
			// such as a state forced in AutoPathFindToAccept, is dropped.
			this.Missions = new MissionContainer(weltatroMissions);
            this.MissionCache.SyncServerMissionCommit();
            this.OnMissionChanged();
			// Skipped whenever a main mission id is already set, so later syncs keep the earlier
			// choice even if that mission is no longer held.
			if (this.CurMainMissionId == -1)
			{
				if (this.Missions.MissionDict.Count > 0)
				{
					foreach (int nKey in this.Missions.MissionDict.Keys)
					{
						Tab_MissionBase tmbase;
						if (MissionManager.missionBaseData.TryGetValue(nKey, out tmbase) && tmbase.MissionType == 0)
						{
							this.CurMainMissionId = nKey;
							GfxLogicBrige.Instance.CurMainMissionId = this.CurMainMissionId;
							return;
						}
					}
				}
				else
				{
					List<int> chapterMissionLst = this.MissionCache.GetMissionCanAccept(0, -1);
					if (chapterMissionLst.Count > 0)
					{
						int firstMissionId = chapterMissionLst[0];
						Tab_MissionLimit tbMissionLimit = DataInstance<Tab_MissionLimit>.Instance.GetDataById(firstMissionId);
						if (tbMissionLimit != null && tbMissionLimit.PreMission != -1)
						{
							this.CurMainMissionId = tbMissionLimit.PreMission;
							GfxLogicBrige.Instance.CurMainMissionId = this.CurMainMissionId;
						}
					}
				}
			}
		}

        /// <summary>
        /// Receives a boxed int. It sends an accept request only if the mission has not been
        /// committed, using MISSION_FIRST as the select count.
        /// </summary>
        public void AcceptFirstMission(object Param)
        {
            int MissionId = (int)Param;
            if (!this.IsMissionHaveDone(MissionId))
            {
                this.Mission_Accept(MissionId, null, -1, MissionManager.MISSION_FIRST);
            }
        }

		/// <summary>
		/// Records the commit flag. Only a true flag removes the mission from MissionCache's commit
		/// list and starts the submit chain in OnMissionSumbit. A false flag only refreshes the NPC
		/// boards.
		/// </summary>
		public void SetMissionCommitFlag(int nMissionId, bool bCommited, bool showDialogue)
		{
			this.Missions.SetMissionCommit(nMissionId, bCommited);
			this.OnMissionChanged();
			if (bCommited)
			{
				this.MissionCache.RemoveCommitMission(nMissionId);
				this.OnMissionSumbit(nMissionId, showDialogue);
			}
		}

		/// <summary>
		/// Action&lt;object&gt; adapter for story-dialog callbacks. Convert.ToInt32 unboxes the id,
		/// and the request carries no callback, no round id and select count 1.
		/// </summary>
		public void Mission_Accept_Auto(object nMissionId)
		{
			this.Mission_Accept(Convert.ToInt32(nMissionId), null, -1, 1);
		}

		/// <summary>
		/// Sends the accept request at once and, if a callback is given, stores it for
		/// OnMissionAccepted. The key folds -1 to 0 in both parts. Mission 1234 with no round gives
		/// key 1234, and round config 19 with mission -1 gives 190000000. OnMissionAccepted builds
		/// a round mission's key from its SubId alone. A round mission's callback is therefore
		/// found only when it was registered with nMissionId -1 and the round id.
		/// </summary>
		public void Mission_Accept(int nMissionId, MissionManager.MissionDelegate acceptDelegate = null, int nRoundConfigId = -1, int nSelectNum = 1)
		{
			CG_MissionAccept msg = new CG_MissionAccept();
			msg.missionId = nMissionId;
			msg.roundId = nRoundConfigId;
			msg.selectNum = nSelectNum;
			NetworkSystem.Instance.SendMessage(msg);

            int missionId = (nMissionId == -1) ? 0 : nMissionId;
            int roundId = (nRoundConfigId == -1) ? 0 : nRoundConfigId;
            int key = missionId + roundId * 10000000;
			if (acceptDelegate != null && !this.m_MissionAcceptDelegates.ContainsKey(key))
			{
				this.m_MissionAcceptDelegates.Add(key, acceptDelegate);
			}
		}

		/// <summary>
		/// Action&lt;object&gt; adapter that PlayStoryDiaLog hands to the story dialog. It submits
		/// with no callback, no bind id, no double exp and select count 1.
		/// </summary>
		private void Mission_Sumbit_Auto(object nMissionId)
		{
			this.Mission_Submit(Convert.ToInt32(nMissionId), null, -1L, false, 1);
		}

		/// <summary>
		/// Arrival callback of the fly bus built in AutoPathFindToAccept. objs[0] is the mission
		/// id; an empty array does nothing.
		/// </summary>
		private void Mission_Submit_Bus(params object[] objs)
		{
			if (objs.Length == 0)
			{
				return;
			}
			this.Mission_Submit(Convert.ToInt32(objs[0]), null, -1L, false, 1);
		}

		/// <summary>
		/// Sends the completion request and parks the optional callback until OnMissionSumbit fires
		/// it. Mission id 82 also sends a CG_PlayJump_Ask right after the completion message.
		/// </summary>
		public void Mission_Submit(int nMissionId, MissionManager.MissionDelegate submitDelegate = null, long nBindId = -1L, bool bDoubleExp = false, int nSelectNum = 1)
		{
			CG_MissionComplete msg = new CG_MissionComplete();
			msg.selectNum = nSelectNum;
			msg.missionId = nMissionId;
			msg.bindId = nBindId;
			msg.doubleExp = bDoubleExp;
			NetworkSystem.Instance.SendMessage(msg);
			if (submitDelegate != null && !this.m_MissionSubmitDelegates.ContainsKey(nMissionId))
			{
				this.m_MissionSubmitDelegates.Add(nMissionId, submitDelegate);
			}
			if (nMissionId == 82)
			{
				CG_PlayJump_Ask msg2 = new CG_PlayJump_Ask();
				NetworkSystem.Instance.SendMessage(msg2);
			}
		}

		/// <summary>
		/// Sends the abandon request. The optional callback waits, keyed by mission id, until
		/// OnMissionAbandon runs it.
		/// </summary>
		public void Mission_Abandon(int nMissionId, MissionManager.MissionDelegate abandonDelegate = null)
		{
			CG_MissionAbandon msg = new CG_MissionAbandon();
			msg.missionId = nMissionId;
			NetworkSystem.Instance.SendMessage(msg);
			if (abandonDelegate != null && !this.m_MissionAbandonDelegates.ContainsKey(nMissionId))
			{
				this.m_MissionAbandonDelegates.Add(nMissionId, abandonDelegate);
			}
		}

		/// <summary>
		/// Raises IsStopAutoOnAccept before sending the skip. This keeps the copy-scene branch of
		/// OnMissionScriptAcceptedClick idle until AutoPathFindToAccept lowers the flag again.
		/// </summary>
		public void Mission_Skip(int nMissionId, int nIndex)
		{
			this.IsStopAutoOnAccept = true;
			CG_MissionSkip msg = new CG_MissionSkip();
			msg.MissionId = nMissionId;
			msg.Index = nIndex;
			NetworkSystem.Instance.SendMessage(msg);
		}

		/// <summary>
		/// CanAcceptMission compares the player level against MissionLimit.LowLevel, so a level
		/// change can change what the NPC boards and the shortcut panel should show.
		/// </summary>
		public void OnLevelUp()
		{
			Singleton<ObjManager>.Instance.UpdateNpcMissionBoard();
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut, null);
		}

		/// <summary>
		/// Refreshes the NPC boards and the shortcut panel in the same way as OnLevelUp.
		/// </summary>
		public void OnYuanShenLevelUp()
		{
			Singleton<ObjManager>.Instance.UpdateNpcMissionBoard();
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut, null);
		}

		/// <summary>
		/// Bag contents feed the ItemNeed check in CanAcceptMission, so an item change refreshes
		/// the NPC boards.
		/// </summary>
		public void OnItemChange()
		{
			Singleton<ObjManager>.Instance.UpdateNpcMissionBoard();
		}

		/// <summary>
		/// Every change to Missions ends here, which keeps the NPC mission boards in step with the
		/// container.
		/// </summary>
		public void OnMissionChanged()
		{
			Singleton<ObjManager>.Instance.UpdateNpcMissionBoard();
		}

		/// <summary>
		/// Refreshes the shortcut, list and section-reward views. IsMissionNeedFilter depends on
		/// the scene type, so what they show can differ between scenes.
		/// </summary>
		public void OnChangeScene()
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionSectionReward, null);
		}

		/// <summary>
		/// Runs after a unit has been added. The camera changes for ids 77 and 78 come before the
		/// table lookup, so they apply even without a MissionBase row; every later step needs that
		/// row. The callback key mirrors Mission_Accept, except that a mission with SubId above 0
		/// drops its own id: SubId 19 looks up 190000000. After the list events, a
		/// MissionDictionary row is required for the bottom description, the accept effect, group
		/// points, area items, the story or walk, and the guide trigger.
		/// </summary>
		public void OnMissionAccepted(int nMissionId)
		{
			if (nMissionId == 77)
			{
				GameManager.gameManager.PlayerDataPool.SetCameraDisByMission = true;
				CameraLogic.Instance.MarkDistance();
				CameraLogic.Instance.SetCameraDistance(14f);
			}
			if (nMissionId == 78)
			{
				CameraLogic.Instance.ResetBloodDistance();
				GameManager.gameManager.PlayerDataPool.SetCameraDisByMission = false;
			}
			Tab_MissionBase tmbase;
			if (!MissionManager.missionBaseData.TryGetValue(nMissionId, out tmbase))
			{
				return;
			}
			int missionId = (nMissionId == -1) ? 0 : nMissionId;
            int roundId = (tmbase.SubId == -1) ? 0 : tmbase.SubId;
            // Round missions are matched by round only, so the stored callback is found whatever
            // concrete mission id the round mission has.
            if (roundId > 0)
            {
                missionId = 0;
            }
            int key = missionId + roundId * 10000000;
			if (this.m_MissionAcceptDelegates != null && this.m_MissionAcceptDelegates.ContainsKey(key))
			{
				this.m_MissionAcceptDelegates[key](nMissionId);
				this.m_MissionAcceptDelegates.Remove(key);
			}
			CEventManager.Instance.FireEvent<int>(EEventType.Event_SetOtherMissionParam, -1, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList, null);
			Tab_MissionDictionary tbDic = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
			if (tbDic == null)
			{
				return;
			}
			// The bottom description is not shown while FittingManager reports fitting.
			// OnMissionSumbitStage3 applies the same guard when it hides the description.
			if (tbDic.BottomDict != -1 && !Singleton<FittingManager>.Instance.IsFitting)
			{
				CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowBottomMissionDesc, nMissionId, null);
			}
			if (tbDic.SceneEffectIdApt != -1)
			{
				this.MissionSceneEffectOpt(tbDic.SceneEffectIdApt, tbDic.EftTypeApt);
			}
			// Group points and the LogicType 4 area item need the stored unit, so they are skipped
			// when Missions does not hold it.
			MissionUnit unit = this.GetMissionUnit(nMissionId);
			if (unit != null)
			{
				this.GenGroupPoint(unit, tmbase);
				if (tmbase.LogicType == 4)
				{
					GameManager.gameManager.AreaItemManager.AddAreaItem(nMissionId);
				}
			}
			// When the mission has a mid-story, the accepting NPC found by AcceptDataID is
			// attached to the story dialog, and AutoPathFindToAccept runs with the boxed mission
			// id when the dialog ends. Without a mid-story the walk starts at once. If the
			// RoleBaseAttr row is missing, neither the dialog nor the walk happens.
			if (tmbase.MidMissionStoryID != -1)
			{
				Tab_RoleBaseAttr rbase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tmbase.AcceptDataID);
				if (rbase != null)
				{
					Obj_NPC npc = Singleton<ObjManager>.GetInstance().FindObjCharacterInSceneByRoleBaseId(rbase.Id, true) as Obj_NPC;
					Singleton<DialogCore>.Instance.SetStoryDialog(npc, tmbase.MidMissionStoryID, new Action<object>(this.AutoPathFindToAccept), nMissionId, true);
				}
			}
			else
			{
				this.AutoPathFindToAccept(nMissionId);
			}
			GameManager.gameManager.GuideManager.OnGuideLimitChange(GameDefine_Globe.EGuideActiveType.GuideActive_AcceptMission, nMissionId);
		}

		/// <summary>
		/// Shared end point for TriggerTIme 2 and 3 submits. vDataObj is parsed through ToString,
		/// so a boxed int or a numeric string both work. Only mission ids 74 and 104 map to
		/// function ids (10 and 17). Any other id looks up function -1, and UI 182 opens only when
		/// a row is found and flagged IsGuide.
		/// </summary>
		public void FunctionOpen(object vDataObj, int nSelectNum = 1)
		{
			int nDataID = int.Parse(vDataObj.ToString());
			int funcId = -1;
			if (nDataID == 74)
			{
				funcId = 10;
			}
			if (nDataID == 104)
			{
				funcId = 17;
			}
			Tab_FunctionBase tiBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(funcId);
			if (tiBase != null && tiBase.IsGuide)
			{
				UIManager.ShowUI(182, delegate(bool bSync, object[] vParams)
				{
					CEventManager.Instance.FireEvent<Tab_FunctionBase>(EEventType.Event_OpenFuncInit, tiBase, null);
				}, new object[0]);
			}
		}

		/// <summary>
		/// Fires the pending submit callback, then picks the follow-up by TriggerTIme. 1 plays the
		/// story and runs stage 2 when it stops, carrying showDialogue as 1 or 0. 2 plays the story
		/// and then runs FunctionOpen instead of stage 2. 3 calls FunctionOpen at once. Anything
		/// else, including 1 or 2 without a story, goes straight to stage 2. Stage 3 always runs
		/// immediately, before any story ends. Without a MissionBase row only the callback runs.
		/// </summary>
		public void OnMissionSumbit(int nMissionId, bool showDialogue)
		{
			if (this.m_MissionSubmitDelegates != null && this.m_MissionSubmitDelegates.ContainsKey(nMissionId))
			{
				this.m_MissionSubmitDelegates[nMissionId](nMissionId);
				this.m_MissionSubmitDelegates.Remove(nMissionId);
			}
			Tab_MissionBase tmbase;
			if (MissionManager.missionBaseData.TryGetValue(nMissionId, out tmbase))
			{
				if (nMissionId == 79)
				{
					GameManager.gameManager.PlayerDataPool.FinishSpecMission = true;
				}
				int storyId = tmbase.StoryMovId;
				if (storyId != -1 && 1 == tmbase.TriggerTIme)
				{
					Singleton<StoryManager>.Instance.Play(storyId, new StoryManager.StoryStopDelegate(this.OnPlayStroyEnd), nMissionId, showDialogue ? 1 : 0);
				}
				else if (storyId != -1 && 2 == tmbase.TriggerTIme)
				{
					Singleton<StoryManager>.Instance.Play(storyId, new StoryManager.StoryStopDelegate(this.FunctionOpen), nMissionId, 1);
				}
				else if (3 == tmbase.TriggerTIme)
				{
					this.FunctionOpen(nMissionId, 1);
				}
				else
				{
					this.OnMissionSumbitStage2(nMissionId, showDialogue);
				}
				this.OnMissionSumbitStage3(nMissionId);
			}
		}

		/// <summary>
		/// Story-stop callback for TriggerTIme 1. The delegate's int slot carries showDialogue as 1
		/// or 0, and this turns it back into a bool for stage 2.
		/// </summary>
		private void OnPlayStroyEnd(object nMissionId, int showDialogue)
		{
			this.OnMissionSumbitStage2((int)nMissionId, 1 == showDialogue);
		}

		/// <summary>
		/// Decides what follows a submit. If NextMissionID is set and IsAutoAptMission is true, the
		/// next mission's PreMissionStoryID dialog opens and accepts that mission when it closes;
		/// nothing happens if it has no pre-story. Otherwise the completing NPC, if it is in the
		/// scene and offers the next mission, opens its dialog with a placeholder unit and becomes
		/// selectNpc. Then either the completion panel (UI 71) opens, or, for a chapter end other
		/// than mission 51, the chapter UI 72.
		/// </summary>
		private void OnMissionSumbitStage2(int nMissionId, bool showDialogue)
		{
			Tab_MissionBase tbMission;
			if (!MissionManager.missionBaseData.TryGetValue(nMissionId, out tbMission))
			{
				return;
			}
			int nextMissionId = tbMission.NextMissionID;
			int nextBranchId = tbMission.NextBranchMissionID;
			Obj_NPC selectNpc = null;
			if (nextMissionId != -1)
			{
				if (tbMission.IsAutoAptMission)
				{
					Tab_MissionBase tbNextMission;
					if (MissionManager.missionBaseData.TryGetValue(nextMissionId, out tbNextMission) && tbNextMission.PreMissionStoryID != -1)
					{
						Singleton<DialogCore>.Instance.SetStoryDialog(null, tbNextMission.PreMissionStoryID, new Action<object>(this.Mission_Accept_Auto), nextMissionId, showDialogue);
					}
				}
				else
				{
					Tab_RoleBaseAttr tbRbase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tbMission.CompleteDataID);
					if (tbRbase != null)
					{
						Obj_NPC npc = Singleton<ObjManager>.GetInstance().FindObjCharacterInSceneByRoleBaseId(tbRbase.Id, true) as Obj_NPC;
						if (npc != null && GameManager.gameManager.MissionManager.IsNpcMissionCanAccepted(npc, nextMissionId))
						{
							Singleton<DialogCore>.Instance.CurMissionUnit = new MissionUnit(nextMissionId);
							Singleton<DialogCore>.Instance.ShowNpcDialog(npc);
							selectNpc = npc;
						}
					}
				}
			}
			if (tbMission.IsMissionComplete)
			{
				GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
				// The load callback captures tbMission, showDialogue and selectNpc, so the panel
				// receives the NPC chosen above even though it is built only after the UI has
				// loaded.
				UIManager.ShowUI(71, delegate(bool bSync, object[] vPavam)
				{
                    GameObject ui = UIManager.GetUIByUIInfo(71);
                    MissionCompleteLogic missionLogic = ComponentFactory.Inst.CheckAndCreateComponent<MissionCompleteLogic>(ui, true, null);
                    missionLogic.InitMissionComplete(tbMission, showDialogue, selectNpc);
				}, new object[0]);
			}
			else if (tbMission.ChapterStringID != -1 && tbMission.Id != 51)
			{
				// Clears cached, pop-up and tip UI before the chapter screen. The order of the
				// params array (chapter string, NPC, mission id, chapter name string) is what
				// OpenUIOnCall_MissionChap unpacks by index.
				UIManager.ClearAllCacheUI();
				UIManager.ClosePopUIRoot();
				UIManager.CloseAllTipUI();
				UIManager.ShowUI(72, new UILoadTask.OnOpenUIDelegate(this.OpenUIOnCall_MissionChap), new object[]
				{
					tbMission.ChapterStringID,
					selectNpc,
					nMissionId,
					tbMission.ChapterNameStringID
				});
			}
		}

		/// <summary>
		/// Disposes the mission's guide and fires the completion guide trigger. After missions 102
		/// or 155 it opens UI 852 when EMD_TotalRechargeMoney reads 0; only the 102 case closes tip
		/// UI first. Finally it hides the bottom description under the same fitting guard used when
		/// it was shown.
		/// </summary>
		private void OnMissionSumbitStage3(int nMissionId)
		{
			GameManager.gameManager.GuideManager.DisposeMissionGuide(nMissionId);
			GameManager.gameManager.GuideManager.OnGuideLimitChange(GameDefine_Globe.EGuideActiveType.GuideActive_CompleteMission, nMissionId);
			if (nMissionId == 102 && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) == 0)
			{
				UIManager.CloseAllTipUI();
                UIManager.ShowUI(852, null, new object[0]);
            }
			if (nMissionId == 155 && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) == 0)
			{
				UIManager.ShowUI(852, null, new object[0]);
			}
			Tab_MissionDictionary tbDeprt = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
			if (tbDeprt != null && tbDeprt.BottomDict != -1 && !Singleton<FittingManager>.Instance.IsFitting)
			{
				CEventManager.Instance.FireEvent<int>(EEventType.Event_HideBottomMissionDesc, nMissionId, null);
			}
		}

		/// <summary>
		/// Load callback of UI 72. It closes UI 76 and forwards the packed values in the event's
		/// order: param[0] chapter string, param[3] name string, param[2] mission id, then param[1]
		/// as an NPC, which may be null.
		/// </summary>
		private void OpenUIOnCall_MissionChap(bool bSucc, object[] param)
		{
			UIManager.CloseUI(76, true, false, null, new object[0]);
			int nSkipID = (int)param[0];
			int missionStrName = (int)param[3];
			int nMissionId = (int)param[2];
			Obj_NPC npc = param[1] as Obj_NPC;
			CEventManager.Instance.FireEvent<int, int, int, Obj_NPC>(EEventType.Event_InitEndStoryUI, nSkipID, missionStrName, nMissionId, npc, null);
		}

		/// <summary>
		/// Fires the abandon callback, refreshes the lists, and undoes what OnMissionAccepted set
		/// up: group points and, for LogicType 4, the area item. Auto-search stops unless the
		/// mission is a copy mission (MissionType 3). The guide is disposed even when no table row
		/// exists.
		/// </summary>
		public void OnMissionAbandon(int nMissionId)
		{
			if (this.m_MissionAbandonDelegates != null && this.m_MissionAbandonDelegates.ContainsKey(nMissionId))
			{
				this.m_MissionAbandonDelegates[nMissionId](nMissionId);
				this.m_MissionAbandonDelegates.Remove(nMissionId);
			}
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList, null);
			Tab_MissionBase missionBase;
			if (MissionManager.missionBaseData.TryGetValue(nMissionId, out missionBase))
			{
				this.DelGroupPoint(missionBase);
				if (missionBase.LogicType == 4)
				{
					GameManager.gameManager.AreaItemManager.RemoveAreaItem(nMissionId);
				}
				if (!MissionManager.IsCopyMission(nMissionId))
				{
					GameManager.gameManager.AutoSearch.Stop();
				}
			}
			GameManager.gameManager.GuideManager.DisposeMissionGuide(nMissionId);
		}

		/// <summary>
		/// Runs when a mission reaches state 2 and needs both the MissionBase and the
		/// MissionDictionary rows. It plays the completion scene effect and removes group points
		/// and area items. It then heads for submission, through the story first when TriggerTIme
		/// is 0 and a story exists (that path always passes select count 1), or directly. Mission
		/// 1208 also stops network message processing, plays story 1006, whose end turns processing
		/// back on, and requests a transfer to scene 30.
		/// </summary>
		public void OnMissionCanCompleted(int nMissionId, int nSelectNum = 1)
		{
			Tab_MissionBase tmbase;
			if (!MissionManager.missionBaseData.TryGetValue(nMissionId, out tmbase))
			{
				return;
			}
			Tab_MissionDictionary tbDict;
			if (!MissionManager.missionDic.TryGetValue(nMissionId, out tbDict))
			{
				return;
			}
			if (tbDict.SceneEffectIdCpt != -1)
			{
				this.MissionSceneEffectOpt(tbDict.SceneEffectIdCpt, tbDict.EftTypeCpt);
			}
			this.DelGroupPoint(tmbase);
			if (tmbase.LogicType == 4 && GameManager.gameManager.AreaItemManager != null)
			{
				GameManager.gameManager.AreaItemManager.RemoveAreaItem(nMissionId);
			}
			int storyId = tmbase.StoryMovId;
			if (storyId != -1 && tmbase.TriggerTIme == 0)
			{
				Singleton<StoryManager>.Instance.Play(storyId, new StoryManager.StoryStopDelegate(this.AutoPathFindToSumbit), nMissionId, 1);
			}
			else
			{
				this.AutoPathFindToSumbit(nMissionId, nSelectNum);
			}
			if (nMissionId == 1208)
			{
				NetworkSystem.Instance.CanProcessMsg = false;
				Singleton<StoryManager>.Instance.Play(1006, new StoryManager.StoryStopDelegate(this.ResetMsgState), null, 1);
				CG_WorldTrans msg = new CG_WorldTrans();
				msg.SceneId = 30;
				Singleton<ObjManager>.Instance.MainPlayer.ChangeScene(msg);
			}
		}

		/// <summary>
		/// End callback of story 1006. Messages are processed again only after it runs.
		/// </summary>
		private void ResetMsgState(object obj, int nParam = 1)
		{
			NetworkSystem.Instance.CanProcessMsg = true;
		}

		/// <summary>
		/// Auto-walk after an accept, needing both table rows. A SubId 19 mission, while
		/// IsMainMissionLimitAutoSearch holds, only marks the main mission dirty and returns early,
		/// leaving IsStopAutoOnAccept unchanged. Otherwise, when the dictionary row allows auto
		/// path finding and no transmit is needed, a unit still Invalid or Failed is set to
		/// Accepted on this side. Then the normal accepted-click handling runs, unless the mission
		/// has a fly-bus route and is not auto-complete.
		/// </summary>
		private void AutoPathFindToAccept(object missionIdObj)
		{
			int nMissionId = int.Parse(missionIdObj.ToString());
			Tab_MissionDictionary tbDictionary;
			if (!MissionManager.missionDic.TryGetValue(nMissionId, out tbDictionary))
			{
				return;
			}
			Tab_MissionBase tbBase;
			if (!MissionManager.missionBaseData.TryGetValue(nMissionId, out tbBase))
			{
				return;
			}
			if (this.IsMainMissionLimitAutoSearch() && tbBase.SubId == 19)
			{
				this.SetMainMissionDirty();
				return;
			}
			if (tbDictionary.IsAutoFindPath && !tbBase.IsNeedTransmit)
			{
				// Expects the unit to be in Missions already, since its State is read directly.
				MissionUnit unit = GameManager.gameManager.MissionManager.GetMissionUnit(nMissionId);
				if (unit.State == EMission_State.Mission_Invalid || unit.State == EMission_State.Mission_Failed)
				{
					unit.State = EMission_State.Mission_Accepted;
				}
                int busIndex = this.GetFlyBusIndex(nMissionId);
				if (busIndex == -1 || this.IsMissionAutoComplete(unit))
				{
					GameManager.gameManager.MissionManager.OnMissionAcceptedClick(unit, false, false);
				}
				else
				{
					// The last point of the bus's route array is the destination; its x, z and y
					// become the search point, and arrival calls Mission_Submit_Bus with the
					// mission id.
					Vector3 endPos = BusConst.BusPos[busIndex][BusConst.BusPos[busIndex].Length - 1];
                    float x = endPos.x;
					float y = endPos.y;
					float z = endPos.z;
					AutoSearchPoint ePoint = new AutoSearchPoint(GameManager.gameManager.RunningScene, x, z, 0, unit.MissionId, y, false, 0, -1);
					GameManager.gameManager.AutoSearch.BuildFlyBus(busIndex, ePoint, new AutoSearch.PathSearchDelegate(this.Mission_Submit_Bus), new object[]
					{
						nMissionId
					});
				}
			}
			this.IsStopAutoOnAccept = false;
		}

		/// <summary>
		/// The (int) cast needs a boxed int, which both callers pass. Mission 65 first asks the
		/// server to set position (190.05, 158.77) and moves the local player to the matching
		/// terrain height. Last-round missions may mark the main mission dirty; with Param[11]
		/// equal to 110 they walk to GetPerfectGuaJiMiniMapData's point and open the round reward
		/// UI on arrival. Other missions submit when auto-complete, mark dirty under the SubId 19
		/// rule, or start the delayed walk coroutine when IsCAutoFindPath is set.
		/// </summary>
		private void AutoPathFindToSumbit(object nMissionIdObj, int nSelectNum = 1)
		{
			int nMissionId = (int)nMissionIdObj;
			if (nMissionId == 65)
			{
				CG_RequestSetScenePos req = new CG_RequestSetScenePos();
				req.PosX = 190.05f;
				req.PosZ = 158.77f;
				NetworkSystem.Instance.SendMessage(req);
				Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
				if (player != null)
				{
					Vector3 realPos = Games.Scene.ActiveScene.GetTerrainPosition(new Vector3(req.PosX, 0f, req.PosZ));
					player.gameObject.transform.localPosition = realPos;
					player.gameObject.transform.rotation = Utils.DirServerToClient(0f);
					CameraLogic.Instance.StartAutoPathingCamera();
				}
			}
			Tab_MissionDictionary tbDictionary;
			if (!MissionManager.missionDic.TryGetValue(nMissionId, out tbDictionary))
			{
				return;
			}
			Tab_MissionBase tbBase;
			if (!MissionManager.missionBaseData.TryGetValue(nMissionId, out tbBase))
			{
				return;
			}
			if (this.IsLastRoundMission(nMissionId))
			{
				if (this.IsMainMissionLimitAutoSearch() && tbBase.SubId == 19)
				{
					this.SetMainMissionDirty();
				}
				if (this.Missions.GetMissionParam(nMissionId, 11) == 110)
				{
					Tab_MiniMap tmm = MiniMapData.GetPerfectGuaJiMiniMapData();
					if (tmm != null)
					{
                        AutoSearchPoint ePoint = new AutoSearchPoint(tmm.Scene, tmm.PosX, tmm.PosZ, -1);
                        // The arrival callback selects the map row's NPC id as a monster. The
                        // scene-arrival delegate and its parameter open the round reward view for
                        // this mission once the target scene is reached.
                        GameManager.gameManager.AutoSearch.BuildPath(ePoint, true, true, 0f, new AutoSearch.PathSearchDelegate(TargetItemData.AutoSelectMonsterOnEnd), new object[]
						{
							tmm.NpcID
						});
						GameManager.gameManager.AutoSearch.SceneDelegateParam = nMissionId;
						GameManager.gameManager.AutoSearch.OnArriveScene = new AutoSearch.SceneDelegate(this.ShowRoundRewardUI);
					}
				}
			}
			else
			{
				MissionUnit unit = this.GetMissionUnit(nMissionId);
				if (this.IsMissionAutoComplete(unit))
				{
					this.AutoSubmitMission(tbBase, nSelectNum);
				}
				else
				{
					if (this.IsMainMissionLimitAutoSearch() && tbBase.SubId == 19)
					{
						this.SetMainMissionDirty();
					}
					else
					{
						Obj_MainPlayer player2 = Singleton<ObjManager>.Instance.MainPlayer;
						if (tbDictionary.IsCAutoFindPath && player2 != null)
						{
							StartCoroutineManager.inst.StartCoroutine(this.AutoPathFindToSumbitIEnumerator(nMissionId));
						}
					}
				}
			}
		}

		/// <summary>
		/// Linear search of BusConst.MissionIds. The index found also picks the route in
		/// BusConst.BusPos; -1 means the mission has no bus.
		/// </summary>
		private int GetFlyBusIndex(int nMissionId)
		{
			for (int i = 0; i < BusConst.MissionIds.Length; i++)
			{
				if (BusConst.MissionIds[i] == nMissionId)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// True when Param[0] equals 10. Tracker text, submit routing, NPC checks and auto-complete
		/// decisions all branch on this.
		/// </summary>
		public bool IsLastRoundMission(int nMissionId)
		{
			return this.Missions.GetMissionParam(nMissionId, 0) == 10;
		}

		/// <summary>
		/// True only when the player is at level 110 or below and the first main mission in key
		/// order is not level-limited (level-limited means LogicType 7 and Accepted). No player, a
		/// higher level or no main mission gives false. SubId 19 paths use it to mark the main
		/// mission dirty instead of acting.
		/// </summary>
		public bool IsMainMissionLimitAutoSearch()
		{
			Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.m_MainPlayer;
			if (mainPlayer == null)
			{
				return false;
			}
			if (mainPlayer.BaseAttr.Level > 110)
			{
				return false;
			}
			for (int i = 0; i < this.Missions.MissionKeyLst.Count; i++)
			{
				int missionId = this.Missions.MissionKeyLst[i];
				MissionUnit missionUnit = this.Missions.MissionDict[missionId];
				Tab_MissionBase tmb;
				if (missionUnit != null && MissionManager.missionBaseData.TryGetValue(missionUnit.MissionId, out tmb) && tmb.MissionType == 0)
				{
					return !this.IsLevelLimitMainMission(missionUnit);
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the first held mission in key order whose MissionBase SubId equals the round
		/// config id, or null.
		/// </summary>
		public MissionUnit GetRoundMission(int nMissionRoundConfigId)
		{
			List<int> missionKeyList = this.Missions.MissionKeyLst;
			for (int i = 0; i < missionKeyList.Count; i++)
			{
				int missionId = missionKeyList[i];
				MissionUnit missionUnit = this.Missions.MissionDict[missionId];
				Tab_MissionBase tmb;
				if (missionUnit != null && MissionManager.missionBaseData.TryGetValue(missionUnit.MissionId, out tmb) && tmb.SubId == nMissionRoundConfigId)
				{
					return missionUnit;
				}
			}
			return null;
		}

		/// <summary>
		/// With a BeforeMissionStoryID, the submit waits for a story dialog started by a coroutine.
		/// Otherwise the submit is sent at once with the given select count.
		/// </summary>
		private void AutoSubmitMission(Tab_MissionBase vMissionBase, int nSelectNum = 1)
		{
			if (vMissionBase.BeforeMissionStoryID != -1)
			{
				StartCoroutineManager.inst.StartCoroutine(this.PlayStoryDiaLog(vMissionBase));
			}
			else
			{
				this.Mission_Submit(vMissionBase.Id, null, -1L, false, nSelectNum);
			}
		}

		/// <summary>
		/// Waits one frame. When the player is in a dimension (DimensionId not 0) and the row sets
		/// DelayAffterCommit, it also waits that many milliseconds plus one second; 1500 gives 2.5
		/// s. It then polls every frame until DimensionId is 0, and only then opens the story
		/// dialog whose close submits the mission.
		/// </summary>
		private IEnumerator PlayStoryDiaLog(Tab_MissionBase vMissionBase)
		{
			yield return new WaitForEndOfFrame();
			if (GameManager.gameManager.PlayerDataPool.DimensionId != 0 && vMissionBase != null && vMissionBase.DelayAffterCommit != -1)
			{
				yield return new WaitForSeconds(vMissionBase.DelayAffterCommit / 1000f + 1f);
			}
			while (GameManager.gameManager.PlayerDataPool.DimensionId != 0)
			{
				yield return new WaitForEndOfFrame();
			}
			Singleton<DialogCore>.Instance.SetStoryDialog(null, vMissionBase.BeforeMissionStoryID, new Action<object>(this.Mission_Sumbit_Auto), vMissionBase.Id, true);
			yield break;
		}

		/// <summary>
		/// Same waiting as PlayStoryDiaLog, except that polling also continues while
		/// DropItemManager reports picking. The unit is looked up again only after the wait, and
		/// the completed-click handling runs only if the unit is still held.
		/// </summary>
		private IEnumerator AutoPathFindToSumbitIEnumerator(int nMissionId)
		{
			yield return new WaitForEndOfFrame();
			Tab_MissionBase tbMissionBase;
			if (GameManager.gameManager.PlayerDataPool.DimensionId != 0 && MissionManager.missionBaseData.TryGetValue(nMissionId, out tbMissionBase) && tbMissionBase.DelayAffterCommit != -1)
			{
				yield return new WaitForSeconds(tbMissionBase.DelayAffterCommit / 1000f + 1f);
			}
			while (GameManager.gameManager.PlayerDataPool.DimensionId != 0 || Singleton<DropItemManager>.Instance.IsPicking)
			{
				yield return new WaitForEndOfFrame();
			}
			MissionUnit unit = GameManager.gameManager.MissionManager.GetMissionUnit(nMissionId);
			if (unit != null)
			{
				GameManager.gameManager.MissionManager.OnMissionCompletedClick(unit, false);
			}
			yield break;
		}

		/// <summary>
		/// Opt 0 removes the effect; any other value adds a new one or replays the existing one.
		/// </summary>
		public void MissionSceneEffectOpt(int nEffectId, int nOpt)
		{
			if (nOpt == 0)
			{
				this.RemoveEffect(nEffectId);
				return;
			}
			this.AddEffect(nEffectId);
		}

		/// <summary>
		/// Refreshes the lists for every state. State 2 counts as completion here: it fires the
		/// complete event and starts the submit flow. With a table row, a SubId 19 mission may mark
		/// the main mission dirty, and a level-limited main mission marks the SubId 19 round
		/// mission dirty.
		/// </summary>
		public void OnMissionStateChange(int nMissionId, int nMissionState, int nSelectNum = 1)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut, null);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList, null);
			if (nMissionState == 2)
			{
				CEventManager.Instance.FireEvent<int>(EEventType.Event_MissionComplete, nMissionId, null);
				this.OnMissionCanCompleted(nMissionId, nSelectNum);
			}
			Tab_MissionBase mb;
			if (MissionManager.missionBaseData.TryGetValue(nMissionId, out mb))
			{
				if (this.IsMainMissionLimitAutoSearch() && mb.SubId == 19)
				{
					this.SetMainMissionDirty();
				}
				if (this.IsLevelLimitMainMission(this.GetMissionUnit(nMissionId)))
				{
					this.SetRichangDirty();
				}
			}
		}

		/// <summary>
		/// Re-evaluates after a param write. Param[0] equal to 1 on a collect mission (LogicType 3)
		/// or a script mission of subtype 109 starts auto combat and deactivates the mission's
		/// group points. A positive Param[1] on a non-copy mission of LogicType 1 or 5, script
		/// subtype 102, or subtype 104 shows a progress tip when the follow text has #F or #P
		/// tokens. Param[1] of zero or more fires the param event, and a positive Param[2] or
		/// Param[3] fires it once more.
		/// </summary>
		public void OnMissionParamChange(int nMissionId)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList, null);
			Tab_MissionBase mb;
			if (MissionManager.missionBaseData.TryGetValue(nMissionId, out mb))
			{
				MissionUnit unit = this.GetMissionUnit(nMissionId);
				if (unit != null)
				{
					if (unit.Param[0] == 1 && (mb.LogicType == 3 || (mb.LogicType == 14 && unit != null && unit.Param[11] == 109)) && Singleton<ObjManager>.GetInstance().MainPlayer != null)
					{
						Singleton<ObjManager>.GetInstance().MainPlayer.EnterAutoCombat();
						GameManager.gameManager.GroupPointsManager.DeAvctiveMissionGroupPoint(nMissionId);
					}
					if (unit.Param[1] > 0)
					{
						if (mb.MissionType != 3)
						{
							if (mb.LogicType == 1 || mb.LogicType == 5 || (mb.LogicType == 14 && unit.Param[11] == 102) || unit.Param[11] == 104)
							{
								Tab_MissionDictionary tbDict;
								if (MissionManager.missionDic.TryGetValue(nMissionId, out tbDict) && (tbDict.FollowText.Contains("#F") || tbDict.FollowText.Contains("#P")))
								{
									CEventManager.Instance.FireEvent<ESpecialMessageTipType, string>(EEventType.Event_ShowSpecialTipItem, ESpecialMessageTipType.Type_Mission, this.GetParamString(nMissionId), null);
								}
							}
						}
						CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateMissionParam, nMissionId, null);
					}
					else if (unit.Param[1] == 0)
					{
						CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateMissionParam, nMissionId, null);
					}
					if (unit.Param[2] > 0 || unit.Param[3] > 0)
					{
						CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateMissionParam, nMissionId, null);
					}
				}
			}
		}

		/// <summary>
		/// Builds the NPC's dialog list. It first adds held missions that this NPC completes and
		/// that are Accepted or Completed, then adds missions the NPC offers that pass
		/// CanAcceptMission, as new units. The list is sorted by type weight, highest first. It
		/// comes from MyListPool, and other pooled lists in this class are handed back with
		/// Recycle.
		/// </summary>
		public List<MissionUnit> GetNpcMissionList(Obj_NPC objNpc)
		{
			List<MissionUnit> missionList = MyListPool<MissionUnit>.Get();
			for (int i = 0; i < this.Missions.MissionKeyLst.Count; i++)
			{
				int missionId = this.Missions.MissionKeyLst[i];
				Tab_MissionBase tmb;
				if (MissionManager.missionBaseData.TryGetValue(missionId, out tmb))
				{
					int npcID = this.GetMissionCompletedNpcId(this.Missions.MissionDict[missionId], tmb);
					if (objNpc.BaseAttr.RoleBaseID == npcID)
					{
						EMission_State state = this.GetMissionState(missionId);
						if (state == EMission_State.Mission_Accepted || state == EMission_State.Mission_Completed)
						{
							missionList.Add(this.Missions.MissionDict[missionId]);
						}
					}
				}
			}
			for (int i = 0; i < objNpc.m_listMissionID.Count; i++)
			{
				int missionId = objNpc.m_listMissionID[i];
				Tab_MissionBase tmb;
				if (MissionManager.missionBaseData.TryGetValue(missionId, out tmb) && objNpc.BaseAttr.RoleBaseID == tmb.AcceptDataID && this.CanAcceptMission(missionId))
				{
					missionList.Add(new MissionUnit(missionId));
				}
			}
			missionList.Sort(new Comparison<MissionUnit>(this.CompleteMissionItemCompare));
			return missionList;
		}

		/// <summary>
		/// Returns the first held mission, in key order, that finishes at this NPC, is Completed
		/// and has a BeforeMissionStoryID, or null.
		/// </summary>
		public MissionUnit GetMissionCompletedAndHasStoryDialog(Obj_NPC vNpc)
		{
			for (int i = 0; i < this.Missions.MissionKeyLst.Count; i++)
			{
				int missionId = Convert.ToInt32(this.Missions.MissionKeyLst[i]);
				Tab_MissionBase tmb;
				if (MissionManager.missionBaseData.TryGetValue(missionId, out tmb))
				{
					MissionUnit unit = this.GetMissionUnit(missionId);
					if (unit != null)
					{
						int npcID = this.GetMissionCompletedNpcId(unit, tmb);
						if (vNpc.BaseAttr.RoleBaseID == npcID && unit.State == EMission_State.Mission_Completed && tmb.BeforeMissionStoryID != -1)
						{
							return unit;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns a new unit for the first mission this NPC offers that names it as acceptor,
		/// passes CanAcceptMission and has a PreMissionStoryID, or null.
		/// </summary>
		public MissionUnit GetMissionCanAcceptAndHasStoryDialog(Obj_NPC oNpc)
		{
			for (int i = 0; i < oNpc.m_listMissionID.Count; i++)
			{
				int missionId = Convert.ToInt32(oNpc.m_listMissionID[i]);
				Tab_MissionBase tmb;
				if (MissionManager.missionBaseData.TryGetValue(missionId, out tmb) && tmb.AcceptDataID == oNpc.BaseAttr.RoleBaseID && this.CanAcceptMission(missionId) && tmb.PreMissionStoryID != -1)
				{
					return new MissionUnit(missionId);
				}
			}
			return null;
		}

		/// <summary>
		/// True when some held mission finishes at this NPC, is Completed and is not on its last
		/// round.
		/// </summary>
		public bool IsHaveMissionCompleted(Obj_NPC oNpc)
		{
			for (int i = 0; i < this.Missions.MissionKeyLst.Count; i++)
			{
				int missionId = this.Missions.MissionKeyLst[i];
				if (this.Missions.MissionDict[missionId] != null)
				{
					Tab_MissionBase tmb;
					if (MissionManager.missionBaseData.TryGetValue(missionId, out tmb))
					{
						int npcID = this.GetMissionCompletedNpcId(this.Missions.MissionDict[missionId], tmb);
						if (oNpc.BaseAttr.RoleBaseID == npcID && !this.IsLastRoundMission(missionId) && this.GetMissionState(missionId) == EMission_State.Mission_Completed)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// True when some held mission finishes at this NPC and is still Accepted.
		/// </summary>
		public bool IsHaveMissionDosing(Obj_NPC oNpc)
		{
			for (int i = 0; i < this.Missions.MissionKeyLst.Count; i++)
			{
				int missionId = this.Missions.MissionKeyLst[i];
				MissionUnit missionUnit = this.Missions.MissionDict[missionId];
				Tab_MissionBase tmb;
				if (MissionManager.missionBaseData.TryGetValue(missionId, out tmb))
				{
					EMission_State state = this.GetMissionState(missionId);
					int npcID = this.GetMissionCompletedNpcId(missionUnit, tmb);
					if (oNpc.BaseAttr.RoleBaseID == npcID && state == EMission_State.Mission_Accepted)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Script missions (LogicType 14) carry their completing NPC as a SceneNpc id in Param[14],
		/// which is resolved to its role DataID. Other missions use CompleteDataID. Returns -1 when
		/// the SceneNpc row is missing.
		/// </summary>
		public int GetMissionCompletedNpcId(MissionUnit vUnit, Tab_MissionBase vMissionBase)
		{
			if (vMissionBase.LogicType == 14)
			{
				Tab_SceneNpc scene_Npc = DataInstance<Tab_SceneNpc>.Instance.GetDataById(vUnit.Param[14]);
				if (scene_Npc != null)
				{
					return scene_Npc.DataID;
				}
			}
			else
			{
				return vMissionBase.CompleteDataID;
			}
			return -1;
		}

		/// <summary>
		/// Same pattern for the target NPC: Param[12] for script missions, TargetDataID otherwise,
		/// and -1 when the SceneNpc row is missing.
		/// </summary>
		public int GetMissionTargetNpcId(MissionUnit vUnit, Tab_MissionBase vMissionBase)
		{
			if (vMissionBase.LogicType == 14)
			{
				Tab_SceneNpc scene_Npc = DataInstance<Tab_SceneNpc>.Instance.GetDataById(vUnit.Param[12]);
				if (scene_Npc != null)
				{
					return scene_Npc.DataID;
				}
			}
			else
			{
				return vMissionBase.TargetDataID;
			}
			return -1;
		}

		/// <summary>
		/// True if any mission the NPC offers names this NPC as acceptor and passes
		/// CanAcceptMission.
		/// </summary>
		public bool IsHaveMissionAccepted(Obj_NPC oNpc)
		{
			int nMissionId = -1;
			Tab_MissionBase tmb = null;
			for (int i = 0; i < oNpc.m_listMissionID.Count; i++)
			{
				nMissionId = oNpc.m_listMissionID[i];
				if (MissionManager.missionBaseData.TryGetValue(nMissionId, out tmb) && tmb != null && tmb.AcceptDataID == oNpc.m_BaseAttr.m_nRoleBaseID && this.CanAcceptMission(nMissionId))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same test limited to one mission id. The id must also be in the NPC's own list, not just
		/// acceptable.
		/// </summary>
		public bool IsNpcMissionCanAccepted(Obj_NPC oNpc, int nMissionId)
		{
			for (int i = 0; i < oNpc.m_listMissionID.Count; i++)
			{
				int missionId = Convert.ToInt32(oNpc.m_listMissionID[i]);
				Tab_MissionBase tmb;
				if (missionId == nMissionId && MissionManager.missionBaseData.TryGetValue(missionId, out tmb) && tmb.AcceptDataID == oNpc.BaseAttr.RoleBaseID && this.CanAcceptMission(missionId))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Negative ids such as the -1 sentinel count as not held without touching the container.
		/// </summary>
		public bool IsHaveMission(int nMissionID)
		{
			return nMissionID >= 0 && this.Missions.MissionDict.ContainsKey(nMissionID);
		}

		/// <summary>
		/// A committed mission counts as done, and CanAcceptMission uses this for both the loop
		/// check and the PreMission check.
		/// </summary>
		public bool IsMissionHaveDone(int nMissionId)
		{
			return this.Missions.IsMissionCommit(nMissionId);
		}

		/// <summary>
		/// Mission 1323 counts whether it is held or already committed. OnMainMissionPathSearch and
		/// IsCanAutoMissionGJ both check it.
		/// </summary>
		public bool IsDailyBranchMissionHave()
		{
			int dailyMissionSysId = 1323;
			return this.IsHaveMission(dailyMissionSysId) || this.Missions.IsMissionCommit(dailyMissionSysId);
		}

		/// <summary>
		/// Checks run in this order. A MissionBase row must exist. A held mission blocks unless it
		/// is Failed. With no MissionLimit row for LimitID, the answer is true. Limit ids 3058 and
		/// 3062 need ChangeJobLevel 6 and 7. LowLevel above the player level blocks non-main
		/// missions only. A committed non-loop mission blocks, an uncommitted PreMission blocks,
		/// and too few ItemNeed items block. Example: level 30, LowLevel 35, MissionType 1 gives
		/// false; MissionType 0 passes on.
		/// </summary>
		public bool CanAcceptMission(int nMissionID)
		{
			Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.m_MainPlayer;
			PlayerData playerData = GameManager.gameManager.PlayerDataPool;
			Tab_MissionBase tabInfo;
			if (!MissionManager.missionBaseData.TryGetValue(nMissionID, out tabInfo))
			{
				return false;
			}
			if (this.IsHaveMission(nMissionID) && this.GetMissionState(nMissionID) != EMission_State.Mission_Failed)
			{
				return false;
			}
			Tab_MissionLimit tmlInfo;
			if (!MissionManager.missionLimitData.TryGetValue(tabInfo.LimitID, out tmlInfo))
			{
				return true;
			}
			if (tmlInfo.Id == 3058 && playerData.m_MainPlayerBaseAttr.ChangeJobLevel < 6)
			{
				return false;
			}
			if (tmlInfo.Id == 3062 && playerData.m_MainPlayerBaseAttr.ChangeJobLevel < 7)
			{
				return false;
			}
			int nLevel = playerData.m_MainPlayerBaseAttr.Level;
			if (tmlInfo.LowLevel > nLevel && tabInfo.MissionType != 0)
			{
				return false;
			}
			if (!tmlInfo.IsLoop && this.IsMissionHaveDone(nMissionID))
			{
				return false;
			}
			if (-1 != tmlInfo.PreMission && !this.IsMissionHaveDone(tmlInfo.PreMission))
			{
				return false;
			}
			if (-1 != tmlInfo.ItemNeed && playerData.BackPack.GetItemCountByDataId(tmlInfo.ItemNeed) < tmlInfo.ItemCount)
			{
				return false;
			}
			return true;
		}

		public MissionUnit GetMissionUnit(int nMissionId)
		{
			MissionUnit unit = null;
			if (this.Missions.MissionDict.TryGetValue(nMissionId, out unit))
			{
				return unit;
			}
			return null;
		}

		/// <summary>
		/// Finds the held enter-area mission (LogicType 4) whose MissionEnterArea row matches this
		/// scene and area, in key order. A held id without a MissionBase row is logged and skipped.
		/// A LogicType 4 mission without an area row ends the search with -1 at once.
		/// </summary>
		public int GetMissionByArea(int sceneId, int areaId)
		{
			using (Dictionary<int, MissionUnit>.KeyCollection.Enumerator enumerator = this.Missions.MissionDict.Keys.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int key = enumerator.Current;
					if (MissionManager.missionBaseData.ContainsKey(key))
					{
						Tab_MissionBase mb = MissionManager.missionBaseData[key];
						if (mb.LogicType == 4)
						{
							Tab_MissionEnterArea enter_Area = DataInstance<Tab_MissionEnterArea>.Instance.GetDataById(mb.LogicID);
							if (enter_Area == null)
							{
								return -1;
							}
							if (areaId == enter_Area.TargetAreaId && enter_Area.TargetSceneID == sceneId)
							{
								return key;
							}
						}
					}
					else
					{
						LogModule.ErrorLog(string.Format("任务id:{0},在MissionBase表中未配置.", key), new object[0]);
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Lists Accepted enter-area missions whose target scene is the running scene. The list
		/// comes from MyListPool.
		/// </summary>
		public List<int> GetMissionsEnterArea()
		{
			List<int> missionLst = MyListPool<int>.Get();
			for (int i = 0; i < this.Missions.MissionKeyLst.Count; i++)
			{
				int missionId = this.Missions.MissionKeyLst[i];
				MissionUnit missionUnit = this.Missions.MissionDict[missionId];
				Tab_MissionBase tmb;
				if (missionUnit != null && missionUnit.State == EMission_State.Mission_Accepted && MissionManager.missionBaseData.TryGetValue(missionUnit.MissionId, out tmb) && tmb.LogicType == 4)
				{
					Tab_MissionEnterArea tmea = DataInstance<Tab_MissionEnterArea>.Instance.GetDataById(tmb.LogicID);
					if (tmea != null && tmea.TargetSceneID == GameManager.gameManager.RunningScene)
					{
						missionLst.Add(missionUnit.MissionId);
					}
				}
			}
			return missionLst;
		}

		/// <summary>
		/// Returns the MissionBase MissionType, or -1 for an id not in the table.
		/// </summary>
		public int GetMissionType(int missionId)
		{
			Tab_MissionBase mb;
			if (MissionManager.missionBaseData.TryGetValue(missionId, out mb))
			{
				return mb.MissionType;
			}
			return -1;
		}

		/// <summary>
		/// Collects held units whose table MissionType equals the enum value, into a pooled list
		/// that callers such as SetMainMissionDirty recycle.
		/// </summary>
		public List<MissionUnit> GetMissionsByType(EMission_Type eMissionType)
		{
			List<MissionUnit> missionList = MyListPool<MissionUnit>.Get();
			foreach (MissionUnit vUnit in this.Missions.MissionDict.Values)
			{
				Tab_MissionBase tmb;
				if (vUnit != null && MissionManager.missionBaseData.TryGetValue(vUnit.MissionId, out tmb) && tmb.MissionType == (int)eMissionType)
				{
					missionList.Add(vUnit);
				}
			}
			return missionList;
		}

		/// <summary>
		/// Tracker text. Accepted missions show the follow text with progress fractions coloured.
		/// Completed missions get the done-colour prefix, and on a last round use dictionary string
		/// 11430 instead of the follow text. Other states, and missions without a dictionary row,
		/// give an empty string.
		/// </summary>
		public string GetMissionFollowFormatTxt(MissionUnit unit)
		{
			string missionStr = "";
			Tab_MissionDictionary tmd;
			if (!MissionManager.missionDic.TryGetValue(unit.MissionId, out tmd))
			{
				return string.Empty;
			}
			if (unit.State == EMission_State.Mission_Accepted)
			{
				missionStr = RegexParamColor(this.GetParamString(unit.MissionId));
			}
			else if (unit.State == EMission_State.Mission_Completed)
			{
				string strMission;
				if (this.IsLastRoundMission(unit.MissionId))
				{
					strMission = StrDictionary.GetClientDictionaryString_WithNameSex(11430, new object[0]);
				}
				else
				{
					strMission = RegexParamColor(this.GetParamString(unit.MissionId));
				}
				missionStr = "[34BA45]" + strMission;
			}
			return missionStr;
		}

		/// <summary>
		/// Chat variant: the follow text with coloured fractions, whatever the mission state.
		/// </summary>
		public string GetChatMissionFollowFormatTxt(int nMissionId)
		{
			Tab_MissionDictionary tbDictionary;
			if (!MissionManager.missionDic.TryGetValue(nMissionId, out tbDictionary))
			{
				return string.Empty;
			}
			return RegexParamColor(this.GetParamString(nMissionId));
		}

		public string GetParamString(int nMissionId)
		{
			return MissionManager.RegexMissionString(nMissionId);
		}

		public int GetCurrentMissionCount()
		{
			return this.Missions.MissionDict.Count;
		}

		/// <summary>
		/// With a main mission held, it walks to the first one unless it is LogicType 7 or mission
		/// 1323 is held or committed. With none held and the current main mission committed, it
		/// accepts that mission's NextMissionID when acceptable. That branch relies on the current
		/// main mission having a MissionBase row. The pooled list is recycled on every path.
		/// </summary>
		public void OnMainMissionPathSearch()
		{
			List<MissionUnit> missionList = this.GetMissionsByType(EMission_Type.Mission_Main);
			if (missionList.Count > 0)
			{
				if (this.IsDailyBranchMissionHave())
				{
					MyListPool<MissionUnit>.Recycle(missionList);
					return;
				}
				MissionUnit unit = missionList[0];
				Tab_MissionBase tmb;
				if (MissionManager.missionBaseData.TryGetValue(unit.MissionId, out tmb) && tmb.LogicType != 7)
				{
					this.OnMissionPathSearch(unit, false, false);
				}
			}
			else if (this.IsMissionHaveDone(this.CurMainMissionId))
			{
				int nMissionId = MissionManager.missionBaseData[this.CurMainMissionId].NextMissionID;
				if (this.CanAcceptMission(nMissionId))
				{
					this.Mission_Accept(nMissionId, null, -1, 1);
				}
			}
			MyListPool<MissionUnit>.Recycle(missionList);
		}

		/// <summary>
		/// Entry point for clicking a mission. It is gated by IsMissionCanClick and the guild
		/// check, then routed by state. Only the accepted branch can return something other than
		/// -1: the id of the UI it opened.
		/// </summary>
		public int OnMissionPathSearch(MissionUnit unit, bool bUseShoe = false, bool bClickByUI = false)
		{
			if (!this.IsMissionCanClick(unit.MissionId, bClickByUI))
			{
				return -1;
			}
			if (!this.CheckGuildMission(unit.MissionId))
			{
				return -1;
			}
			switch (unit.State)
			{
			case EMission_State.Mission_Invalid:
				return this.OnMissionCanAcceptClick(unit, bUseShoe);
			case EMission_State.Mission_Accepted:
				return this.OnMissionAcceptedClick(unit, bUseShoe, true);
			case EMission_State.Mission_Completed:
				return this.OnMissionCompletedClick(unit, bUseShoe);
			case EMission_State.Mission_Failed:
				return this.OnMissionFailedClick(unit, bUseShoe);
			default:
				return -1;
			}
		}

		/// <summary>
		/// SubId 11 missions need a guild (GuildId of at least 1). Without one, tip 2003095 shows
		/// and the click stops.
		/// </summary>
		private bool CheckGuildMission(int MissionId)
		{
			Tab_MissionBase item;
			if (MissionManager.missionBaseData.TryGetValue(MissionId, out item) && item.SubId == 11 && GameManager.gameManager.PlayerDataPool.GuildId < 1L)
			{
				MessageTipManager.ShowTips(2003095, new object[0]);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Walks to the accepting NPC of a mission not yet accepted. Both table rows must hold the
		/// id, because the dictionary indexers throw on a missing key. Arrival selects the NPC with
		/// the unit attached for its dialog. Always returns -1.
		/// </summary>
		private int OnMissionCanAcceptClick(MissionUnit unit, bool bUseShoe)
		{
			Tab_MissionDictionary tbDic = MissionManager.missionDic[unit.MissionId];
			Tab_MissionBase tbBase = MissionManager.missionBaseData[unit.MissionId];
			if (!tbDic.IsCanFindPath)
			{
				return -1;
			}
			float accX = tbBase.AccepteNpcPosX;
			float accY = tbBase.AccepteNpcPosY;
			float accZ = tbBase.AccepteNpcPosZ;
			int accSceneID = tbBase.AccepteNpcSceneID;
			int accDataID = tbBase.AcceptDataID;
			Tab_RoleBaseAttr rbAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(accDataID);
			if (rbAttr == null)
			{
				return -1;
			}
			AutoSearchPoint anPoint = new AutoSearchPoint(accSceneID, accX, accZ, 0, unit.MissionId, accY, bUseShoe, 0, -1);
			GameManager.gameManager.AutoSearch.BuildPath(anPoint, tbBase.IsUseMount, tbBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectNpc), new object[]
			{
				rbAttr.Id,
				unit
			});
			return -1;
		}

		/// <summary>
		/// A round mission (SubId not -1) is requested again with its round id, which also matches
		/// the key OnMissionAccepted builds. Other missions walk back to the accepting NPC when
		/// path finding is allowed.
		/// </summary>
		private int OnMissionFailedClick(MissionUnit vUnit, bool bUseShoe)
		{
			Tab_MissionBase tmb;
			Tab_MissionDictionary tbDic;
			if (!MissionManager.missionBaseData.TryGetValue(vUnit.MissionId, out tmb) || !MissionManager.missionDic.TryGetValue(vUnit.MissionId, out tbDic))
			{
				return -1;
			}
			if (tmb.SubId != -1)
			{
				this.Mission_Accept(tmb.Id, null, tmb.SubId, 1);
			}
			else if (tbDic.IsCanFindPath)
			{
				float accX = tmb.AccepteNpcPosX;
				float accY = tmb.AccepteNpcPosY;
				float accZ = tmb.AccepteNpcPosZ;
				int accSceneID = tmb.AccepteNpcSceneID;
				int accDataID = tmb.AcceptDataID;
				Tab_RoleBaseAttr rbAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(accDataID);
				if (rbAttr != null)
				{
					AutoSearchPoint anPoint = new AutoSearchPoint(accSceneID, accX, accZ, 0, vUnit.MissionId, accY, bUseShoe, 0, -1);
					GameManager.gameManager.AutoSearch.BuildPath(anPoint, tmb.IsUseMount, tmb.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectNpc), new object[]
					{
						rbAttr.Id,
						vUnit
					});
				}
			}
			return -1;
		}

		/// <summary>
		/// Works in two modes. If the mission names an OpenUIID, it opens that UI, passing UIParam
		/// where an id needs it, and returns the UI id. Otherwise, if path finding is allowed, it
		/// switches on LogicType: walk to an NPC, a monster, a collection point or an area, use an
		/// item, start a guide, or hand off to the script handler. Those paths return -1.
		/// </summary>
		public int OnMissionAcceptedClick(MissionUnit unit, bool bUseShoe = false, bool bOnClick = true)
		{
			Tab_MissionBase vMissionBase;
			Tab_MissionDictionary tbDic;
			if (!MissionManager.missionBaseData.TryGetValue(unit.MissionId, out vMissionBase) || !MissionManager.missionDic.TryGetValue(unit.MissionId, out tbDic))
			{
				return -1;
			}
			int openUIID = vMissionBase.OpenUIID;
			if (openUIID != -1)
			{
				switch (openUIID)
				{
				case 16:
					if (vMissionBase.UIParam == 4)
					{
						UIManager.ShowUI(16, delegate(bool bSyn, object[] bSuccess)
						{
							UIManager.AddCacheUIInfo(4);
						}, new object[0]);
					}
					break;
				case 17:
					UIManager.ShowUI(17, delegate(bool bSync, object[] vParam)
					{
						CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, vMissionBase.UIParam, null);
					}, new object[0]);
					break;
				case 18:
					ShopHelper.OpenShopBuyItemById(vMissionBase.UIParam, null, 0);
					break;
				case 49:
					UIManager.AddCacheUIInfoToUI(49, vMissionBase.UIParam);
					UIManager.ShowUI(49, delegate(bool bSyn, object[] bSuccess)
					{
					}, new object[0]);
					break;
				case 86:
					UIManager.ShowUI(openUIID, delegate(bool bSync, object[] vParam)
					{
						CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, vMissionBase.UIParam, null);
					}, new object[0]);
					break;
				case 98:
					UIManager.ShowUI(98, null, new object[0]);
					break;
				case 142:
					UIManager.ShowUI(142, delegate(bool bSync, object[] vParam)
					{
						GameManager.gameManager.PlayerDataPool.JumpToActivityId = vMissionBase.UIParam;
						CEventManager.Instance.FireEvent<int>(EEventType.Event_InitActivityItemList, 1, null);
					}, new object[0]);
					break;
				case 211:
					if (vMissionBase.UIParam == 102500054)
					{
						UIManager.ShowUI(211, delegate(bool bSync, object[] vParam)
						{
							GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = vMissionBase.UIParam;
							CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 1, null);
						}, new object[0]);
					}
					else
					{
						// The jump value packs MenPai above UIParam: MenPai 3 and UIParam 25 give
						// 3025.
						EquipCompoundPanel.EquipJumpParam = GameManager.gameManager.PlayerDataPool.AttrData.MenPai * 1000 + vMissionBase.UIParam;
						UIManager.ShowUI(211, delegate(bool bSync, object[] vParam)
						{
							CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, 3, null);
						}, new object[0]);
					}
					break;
				case 230:
					GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId = -1;
					UIManager.ShowUI(230, new UILoadTask.OnOpenUIDelegate(ArtifactUILogic.OnOpenUI), new object[]
					{
						vMissionBase.UIParam
					});
					break;
				case 231:
					UIManager.ShowUI(231, new UILoadTask.OnOpenUIDelegate(WorldBossUILogic.OnItemBtnClick), new object[]
					{
						vMissionBase.UIParam
					});
					break;
				case 492:
					CEventManager.Instance.FireEvent(EEventType.Event_InheritBtnOnClick, null);
					break;
				case 506:
					// UIParam carries two values: 3000045 sets jumpId 3 and passes 45 to the
					// cached UI info once UI 506 has loaded.
					DestinyUI.jumpId = vMissionBase.UIParam / 1000000;
                    UIManager.ShowUI(506, delegate (bool bSync, object[] vParam)
                    {
						UIManager.AddCacheUIInfoToUI(506, vMissionBase.UIParam % 1000000);
					}, new object[0]);
					break;
				case 701:
					UIManager.ShowUI(701, delegate(bool bSync, object[] vParam)
					{
						CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, vMissionBase.UIParam, null);
					}, new object[0]);
					break;
				default:
					UIManager.ShowUI(openUIID, null, new object[0]);
					break;
				}
				return openUIID;
			}
			if (tbDic.IsCanFindPath)
			{
				float clientMovePosX = vMissionBase.TargetNpcPosX;
				float clientMovePosZ = vMissionBase.TargetNpcPosZ;
				float clientMovePosY = vMissionBase.TargetNpcPosY;
				int sceneId = vMissionBase.TargetNpcSceneID;
				int targetDataID = vMissionBase.TargetDataID;
				AutoSearchPoint anPoint = null;
				Tab_RoleBaseAttr rbAttr = null;
				if (targetDataID != -1)
				{
					rbAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(targetDataID);
				}
				EMission_Logic_Type logicType = (EMission_Logic_Type)vMissionBase.LogicType;
				switch (logicType)
				{
				case EMission_Logic_Type.Logic_Story:
					break;
				case EMission_Logic_Type.Logic_LevelUp:
					// If any level missions are listed, UI 208 opens anchored at the clicked
					// item's position, converted into the first UIRoot's space. Otherwise tip
					// 11427 shows.
					if (GameManager.gameManager.UpAndRedPointManager.GetLevelMissionList().Count > 0)
					{
						GameManager.gameManager.PlayerDataPool.ChatUrlPosition = UIRoot.list[0].transform.InverseTransformPoint(this.LastMissionItemPos);
						GameManager.gameManager.UpAndRedPointManager.SelectType = UpAndRedPointManager.ESelectType.LevelMission;
						UIManager.ShowUI(208, null, new object[0]);
					}
					else
					{
						MessageTipManager.ShowTips(11427, new object[0]);
					}
					break;
				case EMission_Logic_Type.Logic_CopySceneMonster:
				{
					// When the copy-scene row says to enter on accept, the request is sent unless
					// there is no player or the player is flying (tip 99001). Otherwise the player
					// walks to the target NPC, provided its RoleBaseAttr row exists.
					Tab_MissionCopyScene tbCopyScene = DataInstance<Tab_MissionCopyScene>.Instance.GetDataById(vMissionBase.LogicID);
					if (tbCopyScene != null && tbCopyScene.IsEnterCSOnAccept)
					{
						Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
						if (mainPlayer == null)
						{
							break;
						}
						if (mainPlayer.IsFlying)
						{
							MessageTipManager.ShowTips(99001, new object[0]);
							break;
						}
						CG_RequestGoToCopyScene msg = new CG_RequestGoToCopyScene();
						msg.Accept = true;
						msg.CopySceneId = tbCopyScene.CopySceneID;
						NetworkSystem.Instance.SendMessage(msg);
						break;
					}
					if (rbAttr != null)
					{
						anPoint = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, unit.MissionId, clientMovePosY, bUseShoe, 0, -1);
						GameManager.gameManager.AutoSearch.BuildPath(anPoint, vMissionBase.IsUseMount, vMissionBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectNpc), new object[]
						{
							rbAttr.Id,
							unit
						});
					}
					break;
				}
				case EMission_Logic_Type.Logic_Round:
					rbAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(targetDataID);
					if (rbAttr != null)
					{
						anPoint = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, unit.MissionId, clientMovePosY, bUseShoe, 0, -1);
						GameManager.gameManager.AutoSearch.BuildPath(anPoint, vMissionBase.IsUseMount, vMissionBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectNpc), new object[]
						{
							rbAttr.Id,
							unit
						});
					}
					break;
				// Walks to the target position with a monster search on the configured list.
				// Arrival gets only the mission id, so no monster is selected there, but auto
				// combat starts. Runs only when TargetDataID has a RoleBaseAttr row.
				case EMission_Logic_Type.Logic_KillMonster:
					if (rbAttr != null)
					{
						Tab_MissionKillMonster tbMKillMonster = DataInstance<Tab_MissionKillMonster>.Instance.GetDataById(vMissionBase.LogicID);
						if (tbMKillMonster != null)
						{
							anPoint = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, unit.MissionId, clientMovePosY, bUseShoe, 0, -1);
							anPoint.InitMonsterSearch(tbMKillMonster.MonsterDataIDList);
							GameManager.gameManager.AutoSearch.BuildPath(anPoint, vMissionBase.IsUseMount, vMissionBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectMonster), new object[]
							{
								unit.MissionId
							});
						}
					}
					break;
				// Loot items come from monsters (walk and auto combat), from a shop, or from
				// auction. Shop and auction open only when the bag holds fewer than ItemCount.
				case EMission_Logic_Type.Logic_LootItem:
					if (rbAttr != null)
					{
						Tab_MissionLootItem tbLootItem = DataInstance<Tab_MissionLootItem>.Instance.GetDataById(vMissionBase.LogicID);
						if (tbLootItem != null)
						{
							EMission_LootItem_Type type = (EMission_LootItem_Type)tbLootItem.TYPE;
							if (type != EMission_LootItem_Type.LootItem_KillMonster)
							{
								if (type != EMission_LootItem_Type.LootItem_Shop)
								{
									if (type == EMission_LootItem_Type.LootItem_Auction)
									{
										this.ShowMissionItemInAuction(tbLootItem.ItemDataID, tbLootItem.ItemCount);
									}
								}
								else
								{
									this.ShowMissionItemInShop(tbLootItem.ItemDataID, tbLootItem.ItemCount);
								}
							}
							else
							{
								anPoint = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, unit.MissionId, clientMovePosY, bUseShoe, 0, -1);
								anPoint.InitMonsterSearch(tbLootItem.NpcDateID);
								GameManager.gameManager.AutoSearch.BuildPath(anPoint, vMissionBase.IsUseMount, vMissionBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectMonster), new object[]
								{
									unit.MissionId
								});
							}
						}
					}
					break;
				case EMission_Logic_Type.Logic_CollectItem:
				{
					Tab_MissionCollectItem tbCollect = DataInstance<Tab_MissionCollectItem>.Instance.GetDataById(vMissionBase.LogicID);
					if (tbCollect != null)
					{
						// Random positions are packed into Param[4] as scene × 1000000 + x × 1000
						// + z, so each coordinate is a whole number below 1000. For example,
						// 12345678 gives scene 12, x 345 and z 678, with y 0.
						if (tbCollect.RandomPosID != -1)
						{
							sceneId = unit.Param[4] / 1000000;
							clientMovePosX = (float)(unit.Param[4] % 1000000 / 1000);
							clientMovePosZ = (float)(unit.Param[4] % 1000);
							clientMovePosY = 0f;
						}
						anPoint = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, unit.MissionId, clientMovePosY, bUseShoe, 0, -1);
						// Param[0] equal to 1 turns the walk into a monster search for the collect
						// row's MonsterID. Otherwise, unless a skill is in progress, the walk ends
						// in collection with the remaining count GroupPointCount minus Param[1];
						// 10 and 4 leave 6.
						if (unit.Param[0] == 1)
						{
							anPoint.InitMonsterSearch(tbCollect.MonsterID);
							GameManager.gameManager.AutoSearch.BuildPath(anPoint, vMissionBase.IsUseMount, vMissionBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectMonster), new object[]
							{
								unit.MissionId,
								tbCollect.MonsterID
							});
						}
						else if (!Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
						{
							GameManager.gameManager.AutoSearch.BuildPath(anPoint, vMissionBase.IsUseMount, vMissionBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_CollectItem), new object[]
							{
								vMissionBase.IsUseFlyPath,
								vMissionBase.IsUseMount,
								tbCollect.GroupPointID,
								tbCollect.GroupPointCount - this.Missions.GetMissionParam(unit.MissionId, 1),
								unit.MissionId
							});
						}
					}
					break;
				}
				case EMission_Logic_Type.Logic_UseItem:
				{
					Tab_MissionUseItem tbUseItem = DataInstance<Tab_MissionUseItem>.Instance.GetDataById(vMissionBase.LogicID);
					if (tbUseItem != null)
					{
						Games.Item.CItem item = GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(tbUseItem.ItemID);
						// Uses the quest item straight from the bag when it is held and its
						// cooldown has run out; no walking happens.
						if (item != null && item.GetItemCDTimeLeft() <= 0L)
						{
							Singleton<ObjManager>.Instance.MainPlayer.UseItem(item, 1, false);
						}
					}
					break;
				}
				case EMission_Logic_Type.Logic_Guide:
				{
					// A guide type id starts the mission guide. Without one, the player walks to
					// the completing NPC, using the completion position and scene instead of the
					// target ones.
					Tab_MissionGuide tbGuide = DataInstance<Tab_MissionGuide>.Instance.GetDataById(vMissionBase.LogicID);
					if (tbGuide != null)
					{
						if (tbGuide.GuideTypeID != -1)
						{
							GameManager.gameManager.GuideManager.ActiveMissionGuide(tbGuide.GuideTypeID, unit.MissionId);
						}
						else
						{
							clientMovePosX = vMissionBase.CompleteNpcPosX;
							clientMovePosZ = vMissionBase.CompleteNpcPosZ;
							clientMovePosY = vMissionBase.CompleteNpcPosY;
							sceneId = vMissionBase.CompleteNpcSceneID;
							targetDataID = vMissionBase.CompleteDataID;
							rbAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(targetDataID);
							if (rbAttr != null)
							{
								anPoint = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, unit.MissionId, clientMovePosY, bUseShoe, 0, -1);
								GameManager.gameManager.AutoSearch.BuildPath(anPoint, vMissionBase.IsUseMount, vMissionBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectNpc), new object[]
								{
									rbAttr.Id,
									unit
								});
							}
						}
					}
					break;
				}
				case EMission_Logic_Type.Logic_Script:
					this.OnMissionScriptAcceptedClick(unit, bUseShoe, bOnClick);
					break;
				case EMission_Logic_Type.Logic_EnterArea:
					// A positive target height is raised by 0.5 before walking. No arrival
					// callback is passed.
					if (clientMovePosY > 0f)
					{
						clientMovePosY += 0.5f;
					}
					anPoint = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, unit.MissionId, clientMovePosY, bUseShoe, 0, -1);
					GameManager.gameManager.AutoSearch.BuildPath(anPoint, vMissionBase.IsUseMount, vMissionBase.IsUseFlyPath, 0f, null, new object[0]);
					break;
				}
			}
			return -1;
		}

		/// <summary>
		/// Opens the auction UI on this item only when the bag holds fewer than the count needed.
		/// </summary>
		private void ShowMissionItemInAuction(int nItemId, int nItemCount)
		{
			if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) < nItemCount)
			{
				UIManager.ShowUI(107, new UILoadTask.OnOpenUIDelegate(this.OpenUIOnCall_Auction), new object[]
				{
					nItemId
				});
			}
		}

		/// <summary>
		/// Does nothing when the bag already holds enough. Otherwise it follows item, then
		/// GetPathInfo, then the first GetPathBase row, logging and stopping at the first missing
		/// row. ParamList[3] of 3 or 5 opens UI 159, and 5 also needs enough guild level; any other
		/// value opens UI 18. Both pass the item id to OpenUIOnCall_Shop.
		/// </summary>
		private void ShowMissionItemInShop(int nItemId, int nItemCount)
		{
			if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) >= nItemCount)
			{
				return;
			}
			Tab_CommonItem nItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
			if (nItemTab == null)
			{
				LogModule.ErrorLog("Get commonItem error", new object[0]);
				return;
			}
			Tab_GetPathInfo tabGP = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(nItemTab.GetPathID);
			if (tabGP == null)
			{
				LogModule.ErrorLog("Get getPathInfo error", new object[0]);
				return;
			}
			Tab_GetPathBase tabGPB = DataInstance<Tab_GetPathBase>.Instance.GetDataById(tabGP.GetPathInfoIDList[0]);
			if (tabGPB == null)
			{
				LogModule.ErrorLog("Get getPathBase error", new object[0]);
				return;
			}
			if (tabGPB.ParamList[3] != 3 && tabGPB.ParamList[3] != 5)
			{
				UIManager.ShowUI(18, new UILoadTask.OnOpenUIDelegate(this.OpenUIOnCall_Shop), new object[]
				{
					nItemId
				});
			}
			else
			{
				if (tabGPB.ParamList[3] == 5 && !ShopHelper.HaveEnoughGuildLevel(tabGPB))
				{
					return;
				}
				UIManager.ShowUI(159, new UILoadTask.OnOpenUIDelegate(this.OpenUIOnCall_Shop), new object[]
				{
					nItemId
				});
			}
		}

		private void OpenUIOnCall_Auction(bool bSucc, object[] param)
		{
			int nItemId = Convert.ToInt32(param[0]);
			GameManager.gameManager.AuctionManager.GotoItemId = nItemId;
		}

		/// <summary>
		/// The buy-tab event receives the item id times 10, so item 1234 becomes 12340.
		/// </summary>
		private void OpenUIOnCall_Shop(bool bSucc, object[] param)
		{
			int nItemId = Convert.ToInt32(param[0]);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ExShopBuyTab, nItemId * 10, null);
		}

		/// <summary>
		/// Requires both table rows. While riding the fly bus for a bus mission the click is
		/// ignored, since bus arrival submits. Auto-complete missions submit directly. Otherwise a
		/// script mission defers to its handler, a mission with a completing NPC walks there and
		/// breaks combat, main and branch missions (types 0 and 1) open the mission list on their
		/// tab, and anything else auto-submits.
		/// </summary>
		public int OnMissionCompletedClick(MissionUnit unit, bool bUseShoe)
		{
			Tab_MissionBase tmBase;
			Tab_MissionDictionary tbDic;
			if (!MissionManager.missionBaseData.TryGetValue(unit.MissionId, out tmBase) || !MissionManager.missionDic.TryGetValue(unit.MissionId, out tbDic))
			{
				return -1;
			}
            if (GameManager.gameManager.AutoSearch.IsInBus && this.GetFlyBusIndex(unit.MissionId) != -1)
            {
                return -1;
            }
			if (this.IsMissionAutoComplete(unit))
			{
				// Param[16] carries the select count for auto submits, here and in the script
				// handler.
				this.AutoSubmitMission(tmBase, unit.Param[16]);
				return -1;
			}
			if (Singleton<ObjManager>.Instance.MainPlayer == null)
			{
				return -1;
			}
			if (tbDic.IsCanFindPath)
			{
				if (tmBase.LogicType == 14)
				{
					this.OnMissionScriptCompeletedClick(unit, tmBase, bUseShoe);
				}
				else
				{
					float accX = tmBase.CompleteNpcPosX;
					float accY = tmBase.CompleteNpcPosY;
					float accZ = tmBase.CompleteNpcPosZ;
					int accSceneID = tmBase.CompleteNpcSceneID;
					int accDataID = tmBase.CompleteDataID;
					if (accDataID != -1)
					{
						Tab_RoleBaseAttr tabRBAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(accDataID);
						if (tabRBAttr != null)
						{
							AutoSearchPoint anPoint = new AutoSearchPoint(accSceneID, accX, accZ, 0, unit.MissionId, accY, bUseShoe, 0, -1);
							GameManager.gameManager.AutoSearch.BuildPath(anPoint, tmBase.IsUseMount, tmBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectNpc), new object[]
							{
								tabRBAttr.Id,
								unit
							});
							Singleton<ObjManager>.Instance.MainPlayer.BreakCombatToPathSearch();
						}
					}
					else if (tmBase.MissionType == 0)
					{
						UIManager.ShowUI(82, delegate(bool bSuc, object[] obj)
						{
							CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Main, unit.MissionId, true, null);
						}, new object[0]);
					}
					else if (tmBase.MissionType == 1)
					{
						UIManager.ShowUI(82, delegate(bool bSuc, object[] obj)
						{
							CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Other, unit.MissionId, true, null);
						}, new object[0]);
					}
					else
					{
						this.AutoSubmitMission(tmBase, unit.Param[16]);
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// objects[0] is the NPC role id, and the optional objects[1] is the MissionUnit set as the
		/// dialog's current unit. If the NPC is not in the scene yet, one retry coroutine per NPC
		/// starts, guarded by m_nIsSelectingId.
		/// </summary>
		private void OnAutoSearchFinish_SelectNpc(params object[] objects)
		{
			int nNPCId = int.Parse(objects[0].ToString());
			MissionUnit vUnit = null;
			if (objects.Length > 1)
			{
				vUnit = (objects[1] as MissionUnit);
			}
			Obj_Character objCharacter = Singleton<ObjManager>.GetInstance().FindObjCharacterInSceneByRoleBaseId(nNPCId, true);
			if (objCharacter != null)
			{
				Singleton<DialogCore>.Instance.CurMissionUnit = vUnit;
				Singleton<ObjManager>.GetInstance().MainPlayer.OnSelectTarget(objCharacter, true);
			}
			else if (Singleton<ObjManager>.Instance.MainPlayer != null)
			{
				if (this.m_nIsSelectingId != nNPCId)
				{
					StartCoroutineManager.inst.StartCoroutine(this.ReSelectNpc(nNPCId, vUnit));
				}
			}
		}

		/// <summary>
		/// Retries every 0.5 s. It stops when the NPC appears (and selects it with the unit), when
		/// vUnit is null (after one wait, without selecting), after the sixth try (about 3 s), or
		/// once the player moves or flies. It clears m_nIsSelectingId at the end so a later arrival
		/// can retry again.
		/// </summary>
		private IEnumerator ReSelectNpc(int nNPCId, MissionUnit vUnit)
		{
			int nCount = 0;
			bool bReSelect = true;
			this.m_nIsSelectingId = nNPCId;
			while (bReSelect)
			{
				yield return new WaitForSeconds(0.5f);
				nCount++;
				Obj_Character objCharacter = Singleton<ObjManager>.GetInstance().FindObjCharacterInSceneByRoleBaseId(nNPCId, true);
				if (vUnit == null)
				{
					bReSelect = false;
				}
				else if (objCharacter != null)
				{
					Singleton<DialogCore>.Instance.CurMissionUnit = vUnit;
					Singleton<ObjManager>.GetInstance().MainPlayer.OnSelectTarget(objCharacter, true);
					bReSelect = false;
				}
				if (nCount > 5)
				{
					bReSelect = false;
				}
				if (Singleton<ObjManager>.Instance.MainPlayer.IsMoving)
				{
					bReSelect = false;
				}
				if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
				{
					bReSelect = false;
				}
			}
			this.m_nIsSelectingId = -1;
			yield break;
		}

		/// <summary>
		/// objects[0] is the mission id. When present, objects[1] is a monster role id that is
		/// selected if the monster is already in the scene.
		/// </summary>
		private void OnAutoSearchFinish_SelectMonster(params object[] objects)
		{
			Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
			if (mainPlayer == null)
			{
				return;
			}
			int nSearchMonsterId = -1;
			if (objects.Length > 1)
			{
				nSearchMonsterId = Convert.ToInt32(objects[1]);
				Obj_Character objCharacter = Singleton<ObjManager>.GetInstance().FindMonsterInSceneByRoleBaseId(nSearchMonsterId, true);
				if (objCharacter != null)
				{
					mainPlayer.OnSelectTarget(objCharacter, true);
				}
            }
            // Convert.ToBoolean treats any non-zero monster id as true. A player who is team
            // leader inside a team ship therefore sends a team-ship request with IsBoard false.
            if (objects.Length > 1 && Convert.ToBoolean(objects[1]))
            {
                if (mainPlayer.IsInTeamShip() && mainPlayer.IsTeamLeader())
                {
                    CG_RequestTeamShip_Ask msg = new CG_RequestTeamShip_Ask();
                    msg.IsBoard = false;
                    NetworkSystem.Instance.SendMessage(msg);
                }
            }
			// Auto combat starts unless the mission id equals the UnlockParam of function 51, or
			// function 51 has no row.
			int nMissionId = Convert.ToInt32(objects[0]);
			Tab_FunctionBase functBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(51);
			if (functBase != null && nMissionId != functBase.UnlockParam)
			{
				mainPlayer.EnterAutoCombat();
			}
		}

		/// <summary>
		/// In a destiny copy scene, collecting is refused while the temporary bag holds anything
		/// (tip 11633) or when fewer than 5 bag slots are free (tip 160063, once). objects holds
		/// fly path, mount, group id, remaining count and mission id, in that order. Mission 65
		/// ends an active blood awaken, and missions 1650 to 1679 send an artifact impact request
		/// before the group-point search starts.
		/// </summary>
		private void OnAutoSearchFinish_CollectItem(params object[] objects)
		{
			if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
			{
				if (GameManager.gameManager.PlayerDataPool.TmpBackPack.ItemList.Count > 0)
				{
					MessageTipManager.ShowTips(11633, new object[0]);
					return;
				}
				if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 5)
				{
					if (!this.IsBagfullTipsShow)
					{
						MessageTipManager.ShowTips(160063, new object[0]);
						this.IsBagfullTipsShow = true;
					}
					return;
				}
			}
			bool bFlyArrive = bool.Parse(objects[0].ToString());
			bool bHasMount = bool.Parse(objects[1].ToString());
			int nGroupId = int.Parse(objects[2].ToString());
			int nCollectItemCount = int.Parse(objects[3].ToString());
			int missionId = int.Parse(objects[4].ToString());
			if (missionId == 65 && Singleton<ObjManager>.Instance.MainPlayer.BloodAwakenId > 0)
			{
				MessageTipManager.ShowTips(3440, new object[0]);
				CG_EndBloodAwaken_Ask msg = new CG_EndBloodAwaken_Ask();
				NetworkSystem.Instance.SendMessage(msg);
			}
			if (missionId >= 1650 && missionId <= 1679)
			{
				CG_ArtifactMissionAddImpact msg2 = new CG_ArtifactMissionAddImpact();
				msg2.missionId = missionId;
				NetworkSystem.Instance.SendMessage(msg2);
			}
			GameManager.gameManager.GroupPointsManager.AutoSearchByCollectItemId(bFlyArrive, bHasMount, nGroupId, nCollectItemCount);
		}

		/// <summary>
		/// Walks held missions in key order. Reaching the clicked mission's own unit allows the
		/// click. Meeting another Accepted mission with DimChangeOnAccept set first blocks the
		/// click and, for UI clicks, shows tip 11439. A mission that is not held is allowed only if
		/// no such mission is held.
		/// </summary>
		public bool IsMissionCanClick(int nMissionId, bool bClickByUI)
		{
			for (int i = 0; i < this.Missions.MissionKeyLst.Count; i++)
			{
				int missionId = this.Missions.MissionKeyLst[i];
				MissionUnit unit = this.Missions.MissionDict[missionId];
				if (unit != null)
				{
					if (unit.MissionId == nMissionId)
					{
						return true;
					}
					Tab_MissionBase mb;
					if (unit.State == EMission_State.Mission_Accepted && MissionManager.missionBaseData.TryGetValue(unit.MissionId, out mb) && mb.DimChangeOnAccept != -1 && unit.MissionId != nMissionId)
					{
						if (bClickByUI)
						{
							MessageTipManager.ShowTips(11439, new object[0]);
						}
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// True when any held Accepted mission has DimChangeOnAccept set.
		/// </summary>
		public bool IsInDimesionMission()
		{
			for (int i = 0; i < this.Missions.MissionKeyLst.Count; i++)
			{
				int missionId = this.Missions.MissionKeyLst[i];
				MissionUnit unit = this.Missions.MissionDict[missionId];
				Tab_MissionBase mb;
				if (unit != null && unit.State == EMission_State.Mission_Accepted && MissionManager.missionBaseData.TryGetValue(unit.MissionId, out mb) && mb.DimChangeOnAccept != -1)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True for round missions whose round config id is 20 or 21. Non-round missions (SubId -1)
		/// and unknown ids give false.
		/// </summary>
		private static bool IsPuzzeRoundMission(int nMissionId)
		{
			Tab_MissionBase tmb;
			if (!MissionManager.missionBaseData.TryGetValue(nMissionId, out tmb))
			{
				return false;
			}
			if (tmb.SubId == -1)
			{
				return false;
			}
			Tab_MissionRoundConfig tmr;
			if (!MissionManager.roundConfigs.TryGetValue(tmb.SubId, out tmr))
			{
				return false;
			}
			int id = tmr.Id;
			return id == 20 || id == 21;
		}

		/// <summary>
		/// A copy mission is one whose MissionBase MissionType is 3.
		/// </summary>
		private static bool IsCopyMission(int nMissionId)
		{
			Tab_MissionBase tmb;
			return MissionManager.missionBaseData.TryGetValue(nMissionId, out tmb) && tmb.MissionType == 3;
		}

		/// <summary>
		/// A mission is filtered out when it is a 20/21 round mission, or when the player is in a
		/// copy scene and the mission is not a copy mission. There is no filtering without a main
		/// player.
		/// </summary>
		public static bool IsMissionNeedFilter(int nMissionId)
		{
			Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.m_MainPlayer;
			return mainPlayer != null && (MissionManager.IsPuzzeRoundMission(nMissionId) || (mainPlayer.GetCurrentSceneType() == GameDefine_Globe.SCENE_TYPE.SCENETYPE_COPYSCENE && !MissionManager.IsCopyMission(nMissionId)));
		}

		/// <summary>
		/// Same rule with the scene type supplied by the caller, so it also works without a main
		/// player.
		/// </summary>
		public static bool IsMissionNeedFilter(int nMissionId, GameDefine_Globe.SCENE_TYPE sceneType)
		{
			return MissionManager.IsPuzzeRoundMission(nMissionId) || (sceneType == GameDefine_Globe.SCENE_TYPE.SCENETYPE_COPYSCENE && !MissionManager.IsCopyMission(nMissionId));
		}

		/// <summary>
		/// Starts path search for the first held copy mission in key order and reports whether one
		/// was found.
		/// </summary>
		public bool FindCopyMissionAndAutoSearch()
		{
			for (int i = 0; i < this.Missions.MissionKeyLst.Count; i++)
			{
				int missionId = this.Missions.MissionKeyLst[i];
				MissionUnit unit = this.Missions.MissionDict[missionId];
				if (unit != null && MissionManager.IsCopyMission(unit.MissionId))
				{
					GameManager.gameManager.MissionManager.OnMissionPathSearch(unit, false, false);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Uses the mission's own SectionProcess from the MissionBonus row when it is set;
		/// otherwise it falls back to the player's current section progress.
		/// </summary>
		public int GetMissionSectionProcess(int nMissionId)
		{
			Tab_MissionBonus tbMbonus = DataInstance<Tab_MissionBonus>.Instance.GetDataById(nMissionId);
			if (tbMbonus != null && tbMbonus.SectionProcess != -1)
			{
				return tbMbonus.SectionProcess;
			}
			return GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionProc;
		}

		/// <summary>
		/// Money for a round: level × 12 × 2.5 × 10 × (0.056 + 0.008 × round), rounded up. Level 10
		/// at round 0 gives 3000 × 0.056, about 168 before rounding up.
		/// </summary>
		public long GetRiChangMoney(int nLevel, int nRound)
		{
			float result = nLevel * 12f * 2.5f * 10f * (0.056f + 0.008f * nRound);
			return Convert.ToInt64(Math.Ceiling((double)result));
		}

		/// <summary>
		/// Exp for a round: (level × 120 + 240) × 25 × (0.056 + 0.008 × round), rounded up. Level
		/// 10 at round 0 gives 36000 × 0.056, about 2016 before rounding up.
		/// </summary>
		public long GetRiChangExp(int nLevel, int nRound)
		{
			float result = (float)((nLevel * 120 + 240) * 2.5f * 10f * (0.056f + 0.008f * nRound));
			return Convert.ToInt64(Math.Ceiling((double)result));
		}

		/// <summary>
		/// Builds the reward list shown for a mission, in a pooled list. Non-round missions (SubId
		/// -1) read their MissionBonus row. SubId 5 gets a fixed pair. Other round missions scale
		/// per-level bases from MissionRoundLevel by per-round rates from MissionRoundBonus, and
		/// only SubId 19 and 11 have a rate column, so other SubIds get no scaled values.
		/// Currency-like entries are inserted at the front afterwards and item entries appended at
		/// the back.
		/// </summary>
		public List<IdAndCount> GetMissionBonus(Tab_MissionBase vMissionbase)
		{
			List<IdAndCount> vList = MyListPool<IdAndCount>.Get();
			long nExp = -1L;
			long nMoney = -1L;
			long nYSExp = -1L;
			int nBoosItemCount = 0;
			int nSLShopCount = 0;
			int nItemId = 0;
			int nItemCount = 0;
			if (vMissionbase.SubId == -1)
			{
				Tab_MissionBonus tbMissionBonus = DataInstance<Tab_MissionBonus>.Instance.GetDataById(vMissionbase.BonusID);
				if (tbMissionBonus != null)
				{
					nExp = tbMissionBonus.Exp;
					nMoney = tbMissionBonus.BindMoney;
					nYSExp = tbMissionBonus.YuanShenExp;
					this.FillItemList(tbMissionBonus, vList);
				}
			}
			else if (vMissionbase.SubId == 5)
			{
				// SubId 5 rewards are fixed: item 102111001 ×2 plus money 1000000, and the money
				// entry ends up first.
				vList.Add(new IdAndCount(102111001, 2L));
				nMoney = 1000000L;
			}
			else
			{
				Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
				if (mainPlayer != null)
				{
					int lvl = mainPlayer.BaseAttr.Level;
					// round is one more than GetRoundInSection's count, so the first round reads
					// bonus row 1. A missing level or round row returns the list as it is.
					int round = MissionRoundManager.Instance.GetRoundInSection(vMissionbase.SubId) + 1;
					MissionRoundManager.Instance.GetRoundInCDTime(vMissionbase.SubId);
					Tab_MissionRoundLevel tabRL = DataInstance<Tab_MissionRoundLevel>.Instance.GetDataById(lvl);
					if (tabRL == null)
					{
						return vList;
					}
					Tab_MissionRoundBonus tabRB = DataInstance<Tab_MissionRoundBonus>.Instance.GetDataById(round);
					if (tabRB == null)
					{
						return vList;
					}
					int index = this.GetBounsIndex(vMissionbase.SubId);
					if (index != -1)
					{
                        long bindMoneyPre = tabRB.BindMoneyRateList[index];
						long expPre = tabRB.ExpRateList[index];
						long ysExpPre = tabRB.YuanShenExpRate;
						int boosItemPre = tabRB.BossItemCountList[index];
						int itemcountPre = tabRB.ItemCountList[index];
						nSLShopCount = tabRL.ShiliShopCount;
						// Rates are parts per million, and any fraction is rounded up. A base of
						// 2000 at rate 500000 gives 1000, and a base of 3 at the same rate gives
						// 2.
						nMoney = (long)Math.Ceiling((double)(tabRL.BindMoney * (bindMoneyPre / 1000000f)));
						nExp = (long)Math.Ceiling((double)(tabRL.Exp * (expPre / 1000000f)));
						nBoosItemCount = (int)Math.Ceiling((double)(tabRL.BossItemCount * (boosItemPre / 1000000f)));
						nItemCount = (int)Math.Ceiling((double)(tabRL.ItemCount * (itemcountPre / 1000000f)));
						nItemId = tabRL.ItemId;
						int yuanshenId = GameManager.gameManager.PlayerDataPool.YuanShenData.GetYuanShenShowExpId();
						// Yuan-shen exp reads a second MissionRoundLevel row chosen by
						// GetYuanShenShowExpId, not by player level. A missing row sets it to 0.
						tabRL = DataInstance<Tab_MissionRoundLevel>.Instance.GetDataById(yuanshenId);
						if (tabRL == null)
						{
							nYSExp = 0L;
						}
						else
						{
							nYSExp = (long)Math.Ceiling((double)(tabRL.YuanShenExp * (ysExpPre / 1000000f)));
						}
						if (vMissionbase.SubId == 19)
						{
							// SubId 19 money rises by 30% when artifact 212 is active: 1000
							// becomes 1300.
							if (GameManager.gameManager.PlayerDataPool.ArtifactData.IsArtifactActivated(212))
							{
								nMoney = (long)Math.Ceiling(nMoney * 1.3);
							}
						}
					}
				}
			}
			// Each Insert(0) pushes earlier entries back, so the list starts with exp, then money,
			// then either the SubId 11 count or yuan-shen exp (one requires SubId 11 and the other
			// excludes it). Table items, the boss item and the level item follow.
			if (nYSExp > 0L && vMissionbase.SubId != 11)
			{
				IdAndCount ysNtem = new IdAndCount(150000034, nYSExp);
				vList.Insert(0, ysNtem);
			}
			if (nSLShopCount > 0 && vMissionbase.SubId == 11)
			{
				IdAndCount ssNtem = new IdAndCount(150000101, nSLShopCount);
				vList.Insert(0, ssNtem);
			}
			if (nMoney > 0L)
			{
				IdAndCount iMoney = new IdAndCount(150000010, nMoney);
				vList.Insert(0, iMoney);
			}
			if (nExp > 0L)
			{
				IdAndCount iExp = new IdAndCount(150000003, nExp);
				vList.Insert(0, iExp);
			}
			if (nBoosItemCount > 0)
			{
				vList.Add(new IdAndCount(105600001, nBoosItemCount));
			}
			if (nItemCount > 0)
			{
				vList.Add(new IdAndCount(nItemId, nItemCount));
			}
			return vList;
		}

		/// <summary>
		/// Column index into the per-round rate lists: 0 for round config 19, 1 for 11, and -1 (no
		/// scaling) for anything else.
		/// </summary>
		private int GetBounsIndex(int nConfigId)
		{
			if (nConfigId == 19)
			{
				return 0;
			}
			if (nConfigId != 11)
			{
				return -1;
			}
			return 1;
		}

		private void FillItemList(Tab_MissionBonus vMissionBonus, List<IdAndCount> vList)
		{
			// The MenPai item index is MenPai / 10 − 1, so MenPai 20 reads entry 1 and values
			// below 10 skip it. Entries with id -1 or a count of 0 are left out. The main player
			// must exist.
			int MenPai = Singleton<ObjManager>.GetInstance().MainPlayer.MenPai / 10 - 1;
			if (MenPai >= 0 && MenPai < vMissionBonus.MenPaiItemIDList.Count)
			{
				int MPItemId = vMissionBonus.MenPaiItemIDList[MenPai];
				int MPItemCount = vMissionBonus.MenPaiNumList[MenPai];
				if (MPItemId != -1 && MPItemCount > 0)
				{
					vList.Add(new IdAndCount(MPItemId, MPItemCount));
				}
			}
			for (int i = 0; i < vMissionBonus.ItemIDList.Count; i++)
			{
				if (vMissionBonus.ItemIDList[i] != -1 && vMissionBonus.ItemNumList[i] > 0)
				{
					vList.Add(new IdAndCount(vMissionBonus.ItemIDList[i], vMissionBonus.ItemNumList[i]));
				}
			}
		}

		/// <summary>
		/// Comparison for branch lists: a higher LowLevel sorts first, and ties put the higher id
		/// first. Missing rows compare equal. Example: left LowLevel 30 and right 40 returns 10, so
		/// the right mission comes first.
		/// </summary>
		public static int GetMissionBranchSort(int idLeft, int idRight)
		{
			Tab_MissionBase leftmb;
			Tab_MissionBase rightmb;
			if (!MissionManager.missionBaseData.TryGetValue(idLeft, out leftmb) || !MissionManager.missionBaseData.TryGetValue(idRight, out rightmb))
			{
				return 0;
			}
			Tab_MissionLimit leftml = DataInstance<Tab_MissionLimit>.Instance.GetDataById(leftmb.LimitID);
			Tab_MissionLimit rightml = DataInstance<Tab_MissionLimit>.Instance.GetDataById(rightmb.LimitID);
			if (leftml == null || rightml == null)
			{
				return 0;
			}
			if (rightml.LowLevel == leftml.LowLevel)
			{
				return idRight - idLeft;
			}
			return rightml.LowLevel - leftml.LowLevel;
		}

		/// <summary>
		/// Sort weight from ClientConfig row 1000 + type, so type 2 reads row 1002. int.MaxValue
		/// when that row is missing.
		/// </summary>
		public static int GetMissionTypeSort(int nType)
		{
			Tab_ClientConfig ccBase = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1000 + nType);
			if (ccBase != null)
			{
				return ccBase.Param;
			}
			return int.MaxValue;
		}

		/// <summary>
		/// Orders units by type weight, highest first. Units without a MissionBase row compare
		/// equal.
		/// </summary>
		private int CompleteMissionItemCompare(MissionUnit x, MissionUnit y)
		{
			Tab_MissionBase leftmb;
			Tab_MissionBase rightmb;
			if (!MissionManager.missionBaseData.TryGetValue(x.MissionId, out leftmb) || !MissionManager.missionBaseData.TryGetValue(y.MissionId, out rightmb))
			{
				return 0;
			}
			int leftType = MissionManager.GetMissionTypeSort(leftmb.MissionType);
			int rightType = MissionManager.GetMissionTypeSort(rightmb.MissionType);
			return rightType - leftType;
		}

		/// <summary>
		/// Turns a mission's follow text into display text. It first localizes through
		/// GetClientString_WithNameSex, then makes three passes: #F function tokens, #P param
		/// tokens, then #C…#CEND combat-value spans. A missing MissionDictionary row gives an empty
		/// string. Params are read from GameManager.gameManager.MissionManager.
		/// </summary>
		public static string RegexMissionString(int nMissionId)
		{
			Tab_MissionDictionary tbDictionary = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
			if (tbDictionary == null)
			{
				return string.Empty;
			}
			string retStr = tbDictionary.FollowText;
			retStr = StrDictionary.GetClientString_WithNameSex(retStr);
			if (Regex.IsMatch(retStr, MissionManager.constStr1))
			{
				// For "#FKM01P02", group 1 is "KM01" and group 2 is "02". GetStrWithFunc turns
				// param 2 into text, and Replace swaps every copy of the token.
				foreach (object obj in Regex.Matches(retStr, MissionManager.constStr1))
				{
					Match m = obj as Match;
					if (m != null && m.Groups.Count > 2)
					{
						string funcName = m.Groups[1].ToString();
						int nParamIndex = -1;
						int.TryParse(m.Groups[2].ToString(), out nParamIndex);
						string replaceString = MissionManager.GetStrWithFunc(nMissionId, funcName, nParamIndex);
						retStr = retStr.Replace(m.Groups[0].ToString(), replaceString);
					}
				}
			}
			if (Regex.IsMatch(retStr, MissionManager.constStr2))
			{
				int nStrCount = 0;
				// For "#P03", Param[3] is printed as a number. A Completed mission shows a zero
				// param as 1.
				IEnumerator matchEnumerator = Regex.Matches(retStr, MissionManager.constStr2).GetEnumerator();
				{
					while (matchEnumerator.MoveNext())
					{
						nStrCount++;
						object objValue = matchEnumerator.Current;
						Match mValue = objValue as Match;
						if (mValue != null && mValue.Groups.Count > 1)
						{
							int nParamValue = -1;
							int.TryParse(mValue.Groups[1].ToString(), out nParamValue);
							int nParam = GameManager.gameManager.MissionManager.Missions.GetMissionParam(nMissionId, nParamValue);
							if (nParam == 0 && GameManager.gameManager.MissionManager.Missions.GetMissionState(nMissionId) == EMission_State.Mission_Completed)
							{
								nParam = 1;
							}
							string strReplace = nParam.ToString();
							retStr = retStr.Replace(mValue.Groups[0].ToString(), strReplace);
						}
					}
				}
			}
			if (Regex.IsMatch(retStr, MissionManager.constStr5))
			{
				// The digits in the span, times 10000, are compared with the player's CombatValue,
				// so "#C50#CEND" compares against 500000. Below that value the span gets one
				// colour tag, at or above it the other, and the span becomes dictionary string
				// 88999 with the digits, closed by "[-]". If no digits parse, the text is returned
				// as it stands.
				foreach (object obj in Regex.Matches(retStr, MissionManager.constStr5))
				{
					Match match = obj as Match;
					if (match != null && match.Groups.Count > 0)
					{
						string strWanBa = match.Groups[0].ToString();
						int Value = -1;
						string numberStr = Regex.Replace(strWanBa, "[^0-9]+", "");
						if (!int.TryParse(numberStr, out Value))
						{
							return retStr;
						}
						Value *= 10000;
						string color = null;
						if (GameManager.gameManager.PlayerDataPool.AttrData.CombatValue < Value)
						{
							color = "[F93F4C]";
						}
						else
						{
							color = "[34BA45]";
						}
						string replaceStr = color + StrDictionary.GetClientDictionaryString(88999, new object[]
						{
							Regex.Replace(strWanBa, "[^0-9]+", "")
						}) + "[-]";
						retStr = retStr.Replace(match.Groups[0].ToString(), replaceStr);
					}
				}
			}
			return retStr;
		}

		/// <summary>
		/// Wraps each "n/m" progress fraction in the param colour tag and "[-]".
		/// </summary>
		public static string RegexParamColor(string str)
		{
			if (Regex.IsMatch(str, MissionManager.constStr3))
			{
				foreach (object obj in Regex.Matches(str, MissionManager.constStr3))
				{
					Match MatchRet = obj as Match;
					if (MatchRet != null && MatchRet.Groups.Count > 0)
					{
						string strReplace = "[90D4FF]" + MatchRet.Groups[0].ToString() + "[-]";
						str = str.Replace(MatchRet.Groups[0].ToString(), strReplace);
					}
				}
			}
			return str;
		}

		/// <summary>
		/// Removes every "n/m" progress fraction, leaving the rest of the text.
		/// </summary>
		public static string RegexStringClearParam(string str)
		{
			if (Regex.IsMatch(str, MissionManager.constStr3))
			{
				foreach (object obj in Regex.Matches(str, MissionManager.constStr3))
				{
					Match MatchRet = obj as Match;
					if (MatchRet != null && MatchRet.Groups.Count > 0)
					{
						string strReplace = string.Empty;
						str = str.Replace(MatchRet.Groups[0].ToString(), strReplace);
					}
				}
			}
			return str;
		}

		/// <summary>
		/// Removes every six-character bracketed tag. The three-character "[-]" closer is kept.
		/// </summary>
		public static string RegexStringWithoutColor(string str)
		{
			if (Regex.IsMatch(str, MissionManager.constStr4))
			{
				foreach (object obj in Regex.Matches(str, MissionManager.constStr4))
				{
					Match match = obj as Match;
					if (match != null && match.Groups.Count > 0)
					{
						string strReplace = string.Empty;
						str = str.Replace(match.Groups[0].ToString(), strReplace);
					}
				}
			}
			return str;
		}

		/// <summary>
		/// ROLE reads the param as a SceneNpc id and returns its role name. ITEM reads it as a
		/// CommonItem id and DICT as a dictionary string id. A name containing KM instead reads its
		/// last two characters as a group index and cuts that three-digit group from the param:
		/// 7005003 with KM01 gives 7005003 % 1000000 / 1000 = 5, and with KM00 gives 3. Unknown
		/// names give an empty string.
		/// </summary>
		private static string GetStrWithFunc(int nMissionId, string funcName, int nParamIndex)
		{
			string retStr = string.Empty;
			int nParam = GameManager.gameManager.MissionManager.Missions.GetMissionParam(nMissionId, nParamIndex);
			if (funcName != null)
			{
				if (!(funcName == "ROLE"))
				{
					if (!(funcName == "ITEM"))
					{
						if (funcName == "DICT")
						{
							retStr = StrDictionary.GetClientDictionaryString_WithNameSex(nParam, new object[0]);
						}
					}
					else
					{
						retStr = MissionManager.GetCommonItemName(nParam);
					}
				}
				else
				{
					retStr = MissionManager.GetRoleBaseName(nParam);
				}
			}
			if (funcName.Contains("KM"))
			{
				int index = 0;
				int.TryParse(funcName.Substring(funcName.Length - 2), out index);
				retStr = Convert.ToString(nParam % (int)Math.Pow(1000.0, index + 1) / (int)Math.Pow(1000.0, index));
			}
			return retStr;
		}

		private static string GetRoleBaseName(int nParam)
		{
			Tab_SceneNpc tab_Scene_NPC = DataInstance<Tab_SceneNpc>.Instance.GetDataById(nParam);
			if (tab_Scene_NPC != null)
			{
				Tab_RoleBaseAttr tbRBA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(tab_Scene_NPC.DataID);
				if (tbRBA != null)
				{
					return tbRBA.Name;
				}
			}
			return string.Empty;
		}

		private static string GetCommonItemName(int nParam)
		{
			Tab_CommonItem tbCI = DataInstance<Tab_CommonItem>.Instance.GetDataById(nParam);
			if (tbCI != null)
			{
				return tbCI.Name;
			}
			return string.Empty;
		}

		/// <summary>
		/// Tags the first main mission in the pooled list with tip 11442 and marks it dirty, unless
		/// it is level-limited, then refreshes the shortcut panel.
		/// </summary>
		public void SetMainMissionDirty()
		{
			List<MissionUnit> missionList = this.GetMissionsByType(EMission_Type.Mission_Main);
			if (missionList.Count > 0)
			{
				MissionUnit unit = missionList[0];
				if (unit != null && !this.IsLevelLimitMainMission(unit))
				{
					unit.CommonTipStrId = 11442;
					unit.SetDirty();
					CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut, null);
				}
			}
			MyListPool<MissionUnit>.Recycle(missionList);
		}

		/// <summary>
		/// Tags the held mission of round config 19 with tip 11451 and marks it dirty. Nothing
		/// happens when that round mission is not held.
		/// </summary>
		public void SetRichangDirty()
		{
			MissionUnit unit = this.GetRoundMission(19);
			if (unit != null)
			{
				unit.CommonTipStrId = 11451;
				unit.SetDirty();
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionShortcut, null);
			}
		}

		/// <summary>
		/// Level-limited test restricted to main missions (MissionType 0).
		/// </summary>
		public bool IsLevelLimitMainMission(MissionUnit vMissionUnit)
		{
			Tab_MissionBase tmb;
			if (!MissionManager.missionBaseData.TryGetValue(vMissionUnit.MissionId, out tmb))
			{
				return false;
			}
			return tmb.MissionType == 0 && this.IsLevelLimitMission(vMissionUnit);
		}

		/// <summary>
		/// Level-limited test restricted to branch missions (MissionType 1).
		/// </summary>
		public bool IsLevelLimitBranchMission(MissionUnit vMissionUnit)
		{
			Tab_MissionBase tmb;
			if (!MissionManager.missionBaseData.TryGetValue(vMissionUnit.MissionId, out tmb))
			{
				return false;
			}
			return tmb.MissionType == 1 && this.IsLevelLimitMission(vMissionUnit);
		}

		/// <summary>
		/// A mission counts as level-limited when it is LogicType 7 and still Accepted.
		/// </summary>
		public bool IsLevelLimitMission(MissionUnit vMissionUnit)
		{
			Tab_MissionBase tmb;
			if (!MissionManager.missionBaseData.TryGetValue(vMissionUnit.MissionId, out tmb))
			{
				return false;
			}
			return tmb.LogicType == 7 && vMissionUnit.State == EMission_State.Mission_Accepted;
		}

		/// <summary>
		/// True when mission 1323 is neither held nor committed.
		/// </summary>
		public bool IsCanAutoMissionGJ()
		{
			return !this.IsDailyBranchMissionHave();
		}

		/// <summary>
		/// Accepted-click handling for script missions, switching on the subtype in Param[11].
		/// Param[12] and Param[13] change meaning with the subtype. They hold a SceneNpc point for
		/// kill and loot, a SceneGroupPoint id and total count for collect, item id and count for
		/// buy, and a group id and monster id for treasure. For copy scene they hold a SceneNpc
		/// point and a copy-scene id.
		/// </summary>
		public void OnMissionScriptAcceptedClick(MissionUnit vUnit, bool bUseShoe, bool bOnClick)
		{
			Tab_MissionBase tmBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(vUnit.MissionId);
			if (tmBase == null)
			{
				return;
			}
			float clientMovePosX = 0f;
			float clientMovePosY = 0f;
			float clientMovePosZ = 0f;
			int sceneId = 0;
			EScript_Logic_Type subType = (EScript_Logic_Type)vUnit.Param[11];
			switch (subType)
			{
			case EScript_Logic_Type.Type_Story:
				break;
			case EScript_Logic_Type.Type_KillMonster:
			case EScript_Logic_Type.Type_LootItem:
			{
				// Walks to the SceneNpc spawn point and, on arrival, selects the monster by its
				// role id. A point of -1 or a missing row means no walk.
				int rPointId = vUnit.Param[12];
				if (rPointId == -1)
				{
					break;
				}
				Tab_SceneNpc scene_Npc = DataInstance<Tab_SceneNpc>.Instance.GetDataById(rPointId);
				if (scene_Npc == null)
				{
					break;
				}
				sceneId = scene_Npc.SceneID;
				clientMovePosX = scene_Npc.PosX;
				clientMovePosZ = scene_Npc.PosZ;
				clientMovePosY = scene_Npc.PosY;
				int DataID = scene_Npc.DataID;
				Tab_RoleBaseAttr tab_Role_Base_Attr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(DataID);
				if (tab_Role_Base_Attr == null)
				{
					break;
				}
				AutoSearchPoint anPointz = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, vUnit.MissionId, clientMovePosY, bUseShoe, 0, -1);
				GameManager.gameManager.AutoSearch.BuildPath(anPointz, tmBase.IsUseMount, tmBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectMonster), new object[]
				{
					vUnit.MissionId,
					tab_Role_Base_Attr.Id
				});
				break;
			}
			case EScript_Logic_Type.Type_CollectItem:
			{
				// Nothing is collected while a skill is in progress. The remaining count passed on
				// is Param[13] minus Param[1].
				int GpId = vUnit.Param[12];
				int nCollectItemCount = vUnit.Param[13];
				if (GpId == -1)
				{
					break;
				}
				Tab_SceneGroupPoint tab_Scene_Group_Point = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(GpId);
				if (tab_Scene_Group_Point == null)
				{
					break;
				}
				sceneId = tab_Scene_Group_Point.SceneID;
				clientMovePosX = tab_Scene_Group_Point.PosX;
				clientMovePosZ = tab_Scene_Group_Point.PosZ;
				clientMovePosY = 0f;
				AutoSearchPoint autoSearchPoint = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, vUnit.MissionId, clientMovePosY, bUseShoe, 0, -1);
				int nGroupId = tab_Scene_Group_Point.GroupPointID;
				if (Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
				{
					break;
				}
				GameManager.gameManager.AutoSearch.BuildPath(autoSearchPoint, tmBase.IsUseMount, tmBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_CollectItem), new object[]
				{
					tmBase.IsUseFlyPath,
					tmBase.IsUseMount,
					nGroupId,
					nCollectItemCount - this.Missions.GetMissionParam(vUnit.MissionId, 1),
					vUnit.MissionId
				});
				return;
			}
			case EScript_Logic_Type.Type_BuyItem:
			{
				int nBuyItemId = vUnit.Param[12];
				int nBuyItemCount = vUnit.Param[13];
				int nBuyItemPrice = vUnit.Param[15];
				// Buy and the two Chuanshuo subtypes only open the item popup through ShowInShop.
				this.ShowInShop(vUnit.MissionId);
				return;
			}
			case EScript_Logic_Type.Type_ChuanshuoClass:
				this.ShowInShop(vUnit.MissionId);
				return;
			case EScript_Logic_Type.Type_ChuanshuoId:
				this.ShowInShop(vUnit.MissionId);
				return;
			case EScript_Logic_Type.Type_Treasure:
			{
				// Same packing as collect missions: Param[4] is scene × 1000000 + x × 1000 + z.
				sceneId = vUnit.Param[4] / 1000000;
				clientMovePosX = (float)(vUnit.Param[4] % 1000000 / 1000);
				clientMovePosZ = (float)(vUnit.Param[4] % 1000);
				clientMovePosY = 0f;
				AutoSearchPoint anPoint = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, vUnit.MissionId, clientMovePosY, bUseShoe, 0, -1);
				if (vUnit.Param[0] == 1)
				{
					int nMonsterDataId = vUnit.Param[13];
					anPoint.InitMonsterSearch(nMonsterDataId);
					GameManager.gameManager.AutoSearch.BuildPath(anPoint, tmBase.IsUseMount, tmBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectMonster), new object[]
					{
						vUnit.MissionId,
						nMonsterDataId
					});
				}
				else if (!Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
				{
					int nGroupId = vUnit.Param[12];
					// Treasure collection counts one item, so 1 − Param[1] is the remaining count.
					GameManager.gameManager.AutoSearch.BuildPath(anPoint, tmBase.IsUseMount, tmBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_CollectItem), new object[]
					{
						tmBase.IsUseFlyPath,
						tmBase.IsUseMount,
						nGroupId,
						1 - this.Missions.GetMissionParam(vUnit.MissionId, 1),
						vUnit.MissionId
					});
				}
				break;
			}
			case EScript_Logic_Type.Type_CopyScene:
				// Skipped while IsStopAutoOnAccept is raised. With a spawn point, the player walks
				// to that NPC and selects it without a dialog unit. Otherwise the copy scene in
				// Param[13] is requested, but only when the player is not already in its scene,
				// and IsStoryRes is set first.
				if (!GameManager.Instance.MissionManager.IsStopAutoOnAccept)
				{
					int rPointId = vUnit.Param[12];
					int nSceneId = vUnit.Param[13];
					if (rPointId != -1)
					{
						Tab_SceneNpc tab_Scene_NPC = DataInstance<Tab_SceneNpc>.Instance.GetDataById(rPointId);
						if (tab_Scene_NPC == null)
						{
							break;
						}
						sceneId = tab_Scene_NPC.SceneID;
						clientMovePosX = tab_Scene_NPC.PosX;
						clientMovePosZ = tab_Scene_NPC.PosZ;
						clientMovePosY = tab_Scene_NPC.PosY;
						int DataID = tab_Scene_NPC.DataID;
						Tab_RoleBaseAttr tab_Role_Base_Attr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(DataID);
						if (tab_Role_Base_Attr == null)
						{
							break;
						}
						AutoSearchPoint anPointz = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, vUnit.MissionId, clientMovePosY, bUseShoe, 0, -1);
						GameManager.gameManager.AutoSearch.BuildPath(anPointz, tmBase.IsUseMount, tmBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectNpc), new object[]
						{
							tab_Role_Base_Attr.Id
						});
					}
					else
					{
						Tab_CopySceneLimit tsLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(nSceneId);
						if (tsLimit.SceneId != GameManager.gameManager.RunningScene)
						{
							Singleton<StoryManager>.Instance.IsStoryRes = true;
							CG_RequestGoToCopyScene msg = new CG_RequestGoToCopyScene();
							msg.Accept = true;
							msg.CopySceneId = nSceneId;
							NetworkSystem.Instance.SendMessage(msg);
						}
					}
				}
				break;
			}
		}

		/// <summary>
		/// Needs a fresh LastMissionItemPos; zero means none and the call does nothing. It records
		/// the mission, anchors UI 208 at that point in the first UIRoot's space, shows tip 11438,
		/// and resets the position to zero, so each click position is used once.
		/// </summary>
		private void ShowInShop(int nMissionId)
		{
			if (this.LastMissionItemPos == Vector3.zero)
			{
				return;
			}
			this.LastItemMissionId = nMissionId;
			GameManager.gameManager.PlayerDataPool.ChatUrlPosition = UIRoot.list[0].transform.InverseTransformPoint(this.LastMissionItemPos);
			GameManager.gameManager.UpAndRedPointManager.SelectType = UpAndRedPointManager.ESelectType.ItemMission;
			UIManager.ShowUI(208, null, new object[0]);
			this.LastMissionItemPos = Vector3.zero;
			MessageTipManager.ShowTips(11438, new object[0]);
		}

		/// <summary>
		/// A last-round unit opens the round reward view. Subtypes 106 and 107 open the item-submit
		/// dialog. A positive Param[14] walks to that SceneNpc and selects it with the unit.
		/// Otherwise SubId 5 opens the mission list on the Other tab, and everything else
		/// auto-submits with the select count in Param[16].
		/// </summary>
		public void OnMissionScriptCompeletedClick(MissionUnit vUnit, Tab_MissionBase vMissionBase, bool bUseShoe)
		{
			if (vUnit.Param[0] == 10)
			{
				this.ShowRoundRewardUI(vUnit.MissionId);
				return;
			}
			if (vUnit.Param[11] == 106 || vUnit.Param[11] == 107)
			{
				Singleton<DialogCore>.Instance.ShowItemSumbitDialog(vUnit);
				return;
			}
			int npcId = vUnit.Param[14];
			if (npcId > 0)
			{
				Tab_SceneNpc scene_Npc = DataInstance<Tab_SceneNpc>.Instance.GetDataById(npcId);
				if (scene_Npc != null)
				{
					int sceneId = scene_Npc.SceneID;
					int DataID = scene_Npc.DataID;
					float clientMovePosX = scene_Npc.PosX;
					float clientMovePosZ = scene_Npc.PosZ;
					float clientMovePosY = scene_Npc.PosY;
					Tab_RoleBaseAttr tab_Role_Base_Attr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(DataID);
					if (tab_Role_Base_Attr != null)
					{
						AutoSearchPoint anPoint = new AutoSearchPoint(sceneId, clientMovePosX, clientMovePosZ, 0, vUnit.MissionId, clientMovePosY, bUseShoe, 0, -1);
						GameManager.gameManager.AutoSearch.BuildPath(anPoint, vMissionBase.IsUseMount, vMissionBase.IsUseFlyPath, 2f, new AutoSearch.PathSearchDelegate(this.OnAutoSearchFinish_SelectNpc), new object[]
						{
							tab_Role_Base_Attr.Id,
							vUnit
						});
					}
				}
			}
			else
			{
				if (vMissionBase.SubId == 5)
				{
					UIManager.ShowUI(82, delegate(bool bSuc, object[] obj)
					{
						CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Other, vUnit.MissionId, true, null);
					}, new object[0]);
					return;
				}
				this.AutoSubmitMission(vMissionBase, vUnit.Param[16]);
			}
		}

		/// <summary>
		/// A script mission that is not on its last round counts as auto-complete when no
		/// completing NPC is set (Param[14] is -1). All other missions use the table's
		/// IsAutoComplete. A null unit or a missing row gives false.
		/// </summary>
		public bool IsMissionAutoComplete(MissionUnit vMissionUnit)
		{
			if (vMissionUnit == null)
			{
				return false;
			}
			Tab_MissionBase vMissionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(vMissionUnit.MissionId);
			if (vMissionBase == null)
			{
				return false;
			}
			return (vMissionBase.LogicType == 14 && !this.IsLastRoundMission(vMissionUnit.MissionId)) ? (vMissionUnit.Param[14] == -1) : vMissionBase.IsAutoComplete;
		}

		/// <summary>
		/// Group point for a held mission. While Param[0] is 0, it is the collect row's
		/// GroupPointID for LogicType 3, or Param[12] itself for script subtype 109. Subtype 103
		/// returns the GroupPointID of the SceneGroupPoint named by Param[12], whatever Param[0]
		/// holds. Otherwise -1.
		/// </summary>
		public int GetGroupPointId(int nMissionId)
		{
			Tab_MissionBase t_MisionBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
			if (t_MisionBase != null)
			{
				MissionUnit unit = this.GetMissionUnit(nMissionId);
				if (unit != null)
				{
					if (t_MisionBase.LogicType == 3)
					{
						Tab_MissionCollectItem tab_Mission_Collect_Item = DataInstance<Tab_MissionCollectItem>.Instance.GetDataById(t_MisionBase.LogicID);
						if (tab_Mission_Collect_Item != null)
						{
							if (unit.Param[0] == 0)
							{
								return tab_Mission_Collect_Item.GroupPointID;
							}
						}
					}
					else if (t_MisionBase.LogicType == 14)
					{
						if (unit.Param[11] == 109)
						{
							if (unit.Param[0] == 0)
							{
								return unit.Param[12];
							}
						}
						else if (unit.Param[11] == 103)
						{
							int nSceneGroupPointId = unit.Param[12];
							Tab_SceneGroupPoint tSGPoint = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(nSceneGroupPointId);
							if (tSGPoint != null)
							{
								return tSGPoint.GroupPointID;
							}
						}
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Collect missions get random group points built from the unit when the collect row has a
		/// RandomPosID; otherwise their configured points are activated. Script missions get random
		/// points only for subtype 109.
		/// </summary>
		public void GenGroupPoint(MissionUnit vUnit, Tab_MissionBase vMissionBase)
		{
			if (vMissionBase.LogicType == 3)
			{
				Tab_MissionCollectItem tab_Mission_Collect_Item = DataInstance<Tab_MissionCollectItem>.Instance.GetDataById(vMissionBase.LogicID);
				if (tab_Mission_Collect_Item != null)
				{
					if (tab_Mission_Collect_Item.RandomPosID != -1)
					{
						GameManager.gameManager.GroupPointsManager.AddRandomGroupPoint(vUnit);
					}
					else
					{
						GameManager.gameManager.GroupPointsManager.ActiveMissionGroupPoint(vMissionBase.Id);
					}
				}
			}
			// 脚本类型，生成随机GroupPoint
			else if (vMissionBase.LogicType == 14)
			{
				if (vUnit.Param[11] == 109) {
					GameManager.gameManager.GroupPointsManager.AddRandomGroupPoint(vUnit);
				}
			}
		}

		/// <summary>
		/// Removal mirrors GenGroupPoint using table data alone. Collect missions destroy or
		/// deactivate by mission id, and script missions always destroy random points by mission
		/// id.
		/// </summary>
		public void DelGroupPoint(Tab_MissionBase vMissionBase)
		{
			if (vMissionBase.LogicType == 3)
			{
				Tab_MissionCollectItem tab_Mission_Collect_Item = DataInstance<Tab_MissionCollectItem>.Instance.GetDataById(vMissionBase.LogicID);
				if (tab_Mission_Collect_Item != null)
				{
					if (tab_Mission_Collect_Item.RandomPosID != -1)
					{
						GameManager.gameManager.GroupPointsManager.DestoryRandomGroupPoint(vMissionBase.Id);
					}
					else
					{
						GameManager.gameManager.GroupPointsManager.DeAvctiveMissionGroupPoint(vMissionBase.Id);
					}
				}
			}
			else if (vMissionBase.LogicType == 14)
			{
				GameManager.gameManager.GroupPointsManager.DestoryRandomGroupPoint(vMissionBase.Id);
			}
		}

		/// <summary>
		/// Refused with tip 11448 inside a copy scene. Otherwise it opens the mission list on the
		/// group tab.
		/// </summary>
		public void ShowGuildRoundReward()
		{
			Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
			if (mainPlayer == null)
			{
				return;
			}
			if (mainPlayer.GetCurrentSceneType() == GameDefine_Globe.SCENE_TYPE.SCENETYPE_COPYSCENE)
			{
				MessageTipManager.ShowTips(11448, new object[0]);
				return;
			}
			UIManager.ShowUI(82, delegate(bool bSuc, object[] obj)
			{
				CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Group, -1, true, null);
			}, new object[0]);
		}

		/// <summary>
		/// Opens the mission list with the group tab selected once the UI has loaded.
		/// </summary>
		private void ShowGuildRoundUIAfterMissionAccept(int nMissionId)
		{
			UIManager.ShowUI(82, delegate(bool bSuc, object[] obj)
			{
				CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Group, -1, true, null);
			}, new object[0]);
		}

		/// <summary>
		/// SubId 19 selects the Daily tab and SubId 11 the Group tab. If UI 82 is already open only
		/// the select event fires; otherwise the UI opens and the event fires in its load callback.
		/// Other SubIds do nothing. AutoPathFindToSumbit also sets this as the scene-arrival
		/// callback.
		/// </summary>
		private void ShowRoundRewardUI(int nMissionId)
		{
			Tab_MissionBase tbBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
			if (tbBase != null)
			{
				if (tbBase.SubId == 19)
				{
					if (UIManager.GetUIByUIInfo(82) != null)
					{
						CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Daily, -1, true, null);
						return;
					}
					UIManager.ShowUI(82, delegate(bool bSuc, object[] obj)
					{
						CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Daily, -1, true, null);
					}, new object[0]);
					return;
				}
				else if (tbBase.SubId == 11)
				{
					if (UIManager.GetUIByUIInfo(82) != null)
					{
						CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Group, -1, true, null);
						return;
					}
					UIManager.ShowUI(82, delegate(bool bSuc, object[] obj)
					{
						CEventManager.Instance.FireEvent<MissionType, int, bool>(EEventType.Event_SetMissionListSelect, MissionType.Group, -1, true, null);
					}, new object[0]);
				}
			}
		}

		/// <summary>
		/// Paid skip priced by the first PassMissionCostList entry; a cost of 0 or less does
		/// nothing. For SubId 19 and 11, an option box opens until its "don't ask" flag is set. The
		/// box's callback sends the skip and sets that flag when its argument is true. Other
		/// missions skip without asking.
		/// </summary>
		public void MissionSkip(int nMissionId)
		{
			Tab_MissionBase tBase = DataInstance<Tab_MissionBase>.Instance.GetDataById(nMissionId);
			if (tBase == null)
			{
				return;
			}
			int nYuanBao = tBase.PassMissionCostList[0];
			if (nYuanBao <= 0)
			{
				return;
			}
			// The skip is refused only when the cost exceeds both the bound and the unbound
			// balance; either balance alone is enough to pass this check.
			if (nYuanBao > GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao() && nYuanBao > GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao())
			{
				MessageTipManager.ShowTips(11413, new object[0]);
				return;
			}
			if (Singleton<ObjManager>.Instance.MainPlayer == null)
			{
				return;
			}
			if (tBase.SubId == 19)
			{
				if (!this.DailyMissionSkipOption)
				{
					string optionBoxStr = StrDictionary.GetClientDictionaryString_WithNameSex(11437, new object[0]);
					MessageBoxLogic.OpenOptionOkCancelBox(StrDictionary.GetClientDictionaryString_WithNameSex(11436, new object[]
					{
						nYuanBao
					}), null, delegate(object obj)
					{
						if (Convert.ToBoolean(obj))
						{
							this.DailyMissionSkipOption = true;
						}
						GameManager.gameManager.MissionManager.Mission_Skip(nMissionId, 0);
					}, null, optionBoxStr, NGUIText.Alignment.Left, -1, -1, null, null, false);
					return;
				}
				GameManager.gameManager.MissionManager.Mission_Skip(nMissionId, 0);
				return;
			}
			else if (tBase.SubId == 11)
			{
				if (!this.GuildMissionSkipOption)
				{
					string optionBoxStr = StrDictionary.GetClientDictionaryString_WithNameSex(11437, new object[0]);
					MessageBoxLogic.OpenOptionOkCancelBox(StrDictionary.GetClientDictionaryString_WithNameSex(11436, new object[]
					{
						nYuanBao
					}), null, delegate(object obj)
					{
						if (Convert.ToBoolean(obj))
						{
							this.GuildMissionSkipOption = true;
						}
						GameManager.gameManager.MissionManager.Mission_Skip(nMissionId, 0);
					}, null, optionBoxStr, NGUIText.Alignment.Left, -1, -1, null, null, false);
					return;
				}
				GameManager.gameManager.MissionManager.Mission_Skip(nMissionId, 0);
				return;
			}
			else
			{
				GameManager.gameManager.MissionManager.Mission_Skip(nMissionId, 0);
				return;
			}
		}

		/// <summary>
		/// Matches #F&lt;name&gt;P&lt;two characters&gt;. The lazy name stops at the first "P" that
		/// has two more characters after it.
		/// </summary>
		private static string constStr1 = "#F(.+?)P(..)";

		/// <summary>
		/// Matches #P followed by exactly two characters, parsed as a param index, as in "#P01".
		/// </summary>
		private static string constStr2 = "#P(..)";

		/// <summary>
		/// Matches progress fractions such as "3/10".
		/// </summary>
		private static string constStr3 = "[0-9]+/[0-9]+";

		/// <summary>
		/// Matches any six-character bracketed tag, such as the colour constants above.
		/// </summary>
		private static string constStr4 = "\\[......\\]";

		/// <summary>
		/// Spans from "#C" to "#CEND". The greedy (.+) runs to the last "#CEND" in the text.
		/// </summary>
		private static string constStr5 = "#C(.+)#CEND";
	}
}
