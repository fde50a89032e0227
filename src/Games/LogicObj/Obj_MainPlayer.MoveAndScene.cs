/*
 * Drives the main player's movement, scene transfers, target selection and its reactions to level,
 * death and revive changes. RequestMoveTo works out a nav-mesh path, sends its corners to the
 * server in a CG_MOVE message and starts the local move. UpdateTargetMove then runs each frame to
 * stop on arrival, re-path toward a moving target and enter combat once in skill reach. A scene
 * change passes through IsCanTransmit(object) and ChangeScene, which sends the request. The
 * transfer visuals chain ChangeSceneEffect, OnLoadingEffectOk, optionally RotateToSky, then
 * OnMainUIMask and OnLoadingFaceIn, which ends in LoadingWindow.LoadScene. OnPlayerEnterScene
 * rebuilds position, components and the cached flags on arrival.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.Animation_Modle;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Mission;
using Games.Scene;
using LitJson;
using Garrevex;
using UnityEngine;

namespace Games.LogicObj
{
	public partial class Obj_MainPlayer : Obj_OtherPlayer
	{
		/// <summary>
		/// Waits a fixed 0.1 s plus the pool's configurable delay, plays one of two effects
		/// depending on whether the level is at least 350, then opens the level-up label UI with
		/// false as its argument.
		/// </summary>
		private IEnumerator ShowLevelUpLabel(int level)
		{
			yield return new WaitForSeconds(0.1f);
			yield return new WaitForSeconds(GameManager.gameManager.PlayerDataPool.LevelUpEffectShowDelayTime);
			if (level >= 350)
			{
				this.PlayEffect(347, null, null, null);
			}
			else
			{
				this.PlayEffect(303, null, null, null);
			}
			UIManager.ShowUI(44, LevelUpLabelLogic.OnShowUI, new object[]
			{
				false
			});
		}

		/// <summary>
		/// Returns false without moving while loading, with no agent or a disabled agent, when the
		/// target is under 0.5 units away, or when the distance does not exceed stoprange (for
		/// example distance 3 and stoprange 3 gives 0, so false); otherwise it sends the path and
		/// starts moving.
		/// </summary>
		public bool RequestMoveTo(Vector3 targetPos, float stoprange = 0f, bool bIsIgnoreAutoSearch = false, bool isJoyStick = false, GameObject vTarget = null)
		{
			if (LoadingWindow.IsLoading || null == this.NavAgent || !this.NavAgent.enabled)
			{
				UnityEngine.Debug.Log("### RequestMoveTo " + this.gameObject.name + " " + ((null != this.NavAgent) ? this.NavAgent.enabled.ToString() : "null"));
				return false;
			}
			// bIsIgnoreAutoSearch lets callers move without stopping a running auto-search; any
			// other request ends it.
			if (!bIsIgnoreAutoSearch && GameManager.gameManager.AutoSearch != null && GameManager.gameManager.AutoSearch.IsAutoSearching)
			{
				GameManager.gameManager.AutoSearch.Stop();
			}
			// This runs before the distance checks, so even a request that is rejected as too
			// short still breaks the pending auto-combat entry.
			Singleton<ObjManager>.GetInstance().MainPlayer.BreakWillEnterAutoCombat();
			float distance = Vector3.Distance(this.Position, targetPos);
			if (distance < 0.5f)
			{
				return false;
			}
			if (distance - stoprange <= 0f)
			{
				return false;
			}
			CG_MOVE cG_MOVE = new CG_MOVE();
			// Covers an agent that is inactive in the editor or off the nav mesh, and logs its
			// state before the path query.
			if ((EnvUtils.IsUnity_Editor() && !this.NavAgent.isActiveAndEnabled) || !this.NavAgent.isOnNavMesh)
			{
				LogModule.DebugLog(string.Format("### RequestMoveTo aaaaaaaaaaa {0} {1}  {2} {3} {4}", this.gameObject.name, this.NavAgent.isOnNavMesh, this.NavAgent.isActiveAndEnabled, this.gameObject.transform.position, this.ServerID));
				// An agent off the nav mesh is warped to its own position so CalculatePath has a mesh
				// position to start from.
				if (!this.NavAgent.isOnNavMesh)
				{
					bool warped = this.NavAgent.Warp(this.Position);
					UnityEngine.Debug.LogError(string.Format("### {0} warp {1}", this.gameObject.name, warped));
				}
			}
			UnityEngine.AI.NavMeshPath navMeshPath = new UnityEngine.AI.NavMeshPath();
			// The agent's prior enabled flag is saved and put back after the query, so the path
			// calculation leaves the agent as it found it.
			bool enabled = this.NavAgent.enabled;
			this.NavAgent.enabled = true;
			this.NavAgent.CalculatePath(targetPos, navMeshPath);
			this.NavAgent.enabled = enabled;
			// Only the x and z of each corner go into the message, with poscount equal to the
			// corner count; an empty corner array still sends a message with poscount 0.
			for (int i = 0; i < navMeshPath.corners.Length; i++)
			{
				Vector3 vector = navMeshPath.corners[i];
				cG_MOVE.posx.Add(vector.x);
				cG_MOVE.posz.Add(vector.z);
			}
			cG_MOVE.poscount = navMeshPath.corners.Length;
			cG_MOVE.SceneId = GameManager.Instance.PlayerDataPool.CurSceneClassId;
			cG_MOVE.SceneInstId = GameManager.Instance.PlayerDataPool.CurSceneInstId;
			cG_MOVE.stoprange = stoprange;
			// The local move starts before the server message is sent, and vTarget is handed on as
			// the object being moved toward.
			this.MoveTo(targetPos, vTarget, stoprange);
			NetworkSystem.Instance.SendMessage(cG_MOVE);
			return true;
		}

		/// <summary>
		/// Returns at once while flying or not moving, so none of the checks below run in those
		/// states.
		/// </summary>
		protected override void UpdateTargetMove()
		{
			if (this.IsFlying)
			{
				return;
			}
			if (!this.IsMoving)
			{
				return;
			}
			float distance = Vector3.Distance(this.Position, this.VecTargetPos);
			// Stops once within StopRange, or within 0.01 units when StopRange is smaller. The
			// rest of the method still runs in the same frame after the stop.
			if ((double)distance <= (double)this.StopRange || (double)distance <= 0.01)
			{
				this.RequestStopMove(false);
			}
			if (!this.IsOnMount())
			{
				// The step sound plays at most once per 0.5 s, and only when not mounted.
				if (Time.time - this.m_fPlaySoundTime > 0.5f)
				{
					GameManager.gameManager.SoundManager.PlaySoundEffect(30001, 1f);
					this.m_fPlaySoundTime = Time.time;
				}
			}
			// While following an object, every 0.5 s the path is re-requested if the agent's
			// destination is more than 0.1 units from the target transform's localPosition and
			// moving is allowed.
			if (null != this.MoveTarget && null != this.m_moveTargetTrans && Time.time - this.m_fLastCheckTargetMove > 0.5f)
			{
				this.m_fLastCheckTargetMove = Time.time;
				if ((double)Vector3.Distance(this.NavAgent.destination, this.m_moveTargetTrans.localPosition) > 0.1 && this.IsCanOperate_Move())
				{
					this.RequestMoveTo(this.m_moveTargetTrans.localPosition, this.StopRange, false, false, this.MoveTarget);
				}
			}
			// While moving toward an enemy or neutral target with a pending skill and no skill in
			// use, the reach is the skill Radius plus the target's LogicRadius when positive,
			// floored at 1. For example, Radius 3 and LogicRadius 0.5 give 3.5, and Radius 0.5
			// with no logic radius gives 1. Entry is checked at most every 0.1 s.
			if (this.SelectTarget != null && (Reputation.IsEnemy(this.SelectTarget) || Reputation.IsNeutral(this.SelectTarget)) && this.m_SkillCore != null)
			{
				if (!this.m_SkillCore.IsUsingSkill)
				{
					if (this.CurUseSkillId != -1)
					{
						Tab_SkillEx skillTab = DataInstance<Tab_SkillEx>.Instance.GetDataById(this.CurUseSkillId);
						if (skillTab != null)
						{
							float distance2D = MyUtility.GetDistance2D(this.Position, this.SelectTarget.Position);
							Tab_RoleBaseAttr targetAttrTab = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(this.SelectTarget.BaseAttr.RoleBaseID);
							float skillReach = skillTab.Radius;
							if (targetAttrTab != null && targetAttrTab.LogicRadius > 0f)
							{
								skillReach += targetAttrTab.LogicRadius;
							}
							if (distance2D <= Math.Max(skillReach, 1f) && Time.time - this.m_fLastCheckUseSkill > 0.1f)
							{
								this.m_fLastCheckUseSkill = Time.time;
								this.OnEnterCombat(this.SelectTarget);
							}
						}
					}
				}
			}
		}

		protected override bool CanPlayRecreationAnimation()
		{
			// Idle animations are allowed only out of combat, with no animation state, when
			// leading a team or not in one, and after the previous recreation's start time plus
			// its duration has passed.
			return this.CombatState == ECombatState.EState_None && this.CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_NONE && (this.IsTeamLeader() || !this.IsInTeamShip()) && this.m_RecStartTime + this.m_RecDuration < Time.time;
		}

		public override void SetLingGangValueCDState(bool bState)
		{
			// The event is fired after the base update, so listeners read the new CD state.
			base.SetLingGangValueCDState(bState);
			CEventManager.Instance.FireEvent(EEventType.Event_LingGangValueChange, null);
		}

		/// <summary>
		/// A message that fails validation is dropped silently. Otherwise the minimap's
		/// world-transfer flag is set, the message is stored, all move operations are cancelled
		/// (with the auto-search flag passed only for CG_AutoSearchChangeScene), two event handlers
		/// are unregistered and the request is sent.
		/// </summary>
		public void ChangeScene(object msg)
		{
			if (!this.IsCanTransmit(msg))
			{
				return;
			}
			GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = true;
			this.m_ChangeSceneMsg = msg;
			this.CancelAllMoveOpt(this.IsAutoSearchTransmit(msg), false);
			this.StopWingEffect();
			GfxEventManager.UnRegisterEvent(GfxEventType.GFX_OPERATE_AUTO_FLY, new GfxMyEventHandler(this.BreakCombatToPathSearch));
			GfxEventManager.UnRegisterEvent(GfxEventType.GFX_CHANGE_SCENE_FINISH, new GfxMyEventHandler(this.OnLastShotFinish));
			NetworkSystem.Instance.SendMessage(msg);
		}

		/// <summary>
		/// Restores the main UI and disables the main camera's Animator and radial blur when they
		/// are present; the camera-moving flag is cleared except in destiny copy scenes.
		/// </summary>
		private void OnLastShotFinish()
		{
			UIManager.ShowMainUI();
			if (!GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
			{
				CameraLogic.Instance.IsCameraMoving = false;
			}
			Animator cameraAnimator = GameManager.gameManager.ActiveScene.MainCamera.GetComponent<Animator>();
			if (cameraAnimator != null)
			{
				cameraAnimator.enabled = false;
			}
			ImageEffect_RadialBlur radialBlur = GameManager.gameManager.ActiveScene.MainCamera.GetComponent<ImageEffect_RadialBlur>();
			if (radialBlur != null)
			{
				radialBlur.enabled = false;
			}
		}

		/// <summary>
		/// Rejects a dead player, or one flying without fly-operation rights. Auto-search and
		/// world-transfer messages need their target scene row to exist; mirror messages skip the
		/// CanGotoScene check, and any other type reaches it with sceneId still -1.
		/// </summary>
		private bool IsCanTransmit(object msg)
		{
			if (this.IsDie())
			{
				return false;
			}
			if (this.IsFlying && !this.IsCanFlyOperate)
			{
				return false;
			}
			int sceneId = -1;
			if (msg is CG_AutoSearchChangeScene)
			{
				sceneId = (msg as CG_AutoSearchChangeScene).SceneId;
				if (DataInstance<Tab_SceneClass>.Instance.GetDataById(sceneId) == null)
				{
					return false;
				}
			}
			if (msg is CG_WorldTrans)
			{
				sceneId = (msg as CG_WorldTrans).SceneId;
				if (DataInstance<Tab_SceneClass>.Instance.GetDataById(sceneId) == null)
				{
					return false;
				}
			}
			if (!(msg is CG_ChangeSceneMirror) && !this.CanGotoScene(sceneId))
			{
				return false;
			}
			return true;
		}

		public void ChangeSceneEffect()
		{
			// The camera is locked only while FinishSpecMission is false, and that same flag later
			// picks the transfer path in OnLoadingEffectOk.
			if (!GameManager.gameManager.PlayerDataPool.FinishSpecMission)
			{
				CameraLogic.Instance.m_bIsLock = true;
			}
			UIManager.ShowUI(0x91, new UILoadTask.OnOpenUIDelegate(this.OnLoadingEffectOk), new object[0]);
			this.StopEffect(28, true);
		}

		/// <summary>
		/// bSucc is not checked. Popups and two specific UIs are closed first; the
		/// FinishSpecMission path fires the mask event at once, while the other path fires it from
		/// RotateToSky after the camera tilt.
		/// </summary>
		private void OnLoadingEffectOk(bool bSucc, object[] param)
		{
			UIManager.Instance().CloseAllPopUI();
			if (UIManager.GetUIByUIInfo(213) != null)
			{
				UIManager.CloseUI(213, true, false, null, new object[0]);
			}
			if (UIManager.GetUIByUIInfo(0x14F) != null)
			{
				UIManager.CloseUI(0x14F, true, false, null, new object[0]);
			}
			if (GameManager.gameManager.PlayerDataPool.FinishSpecMission)
			{
				GameManager.gameManager.ShowCameraEffect(3);
				CEventManager.Instance.FireEvent<Action>(EEventType.Event_MainUIMaskFaceOut, new Action(this.OnMainUIMask), null);
				GameManager.gameManager.ActiveScene.NameBoardRoot.SetActive(false);
			}
			else
			{
				GameManager.gameManager.ShowCameraEffect(2);
				StartCoroutineManager.inst.StartCoroutine(this.RotateToSky());
			}
		}

		/// <summary>
		/// First phase: fDelay rises by 2 × deltaTime, so the camera pitch blends to 315° over
		/// about 0.5 s. Second phase: fDelay rises by 1 × deltaTime, so the flight lasts about 1 s.
		/// </summary>
		private IEnumerator RotateToSky()
		{
			float fAngle = 315f;
			Transform mainCamTran = Camera.main.transform;
			Quaternion vSrcCamQuaternion = mainCamTran.rotation;
			float fDelay = 0f;
			while (fDelay < 1f)
			{
				fDelay += 2f * Time.deltaTime;
				// The source rotation is fixed at the start while the goal keeps the camera's
				// current yaw and roll; Quaternion.Slerp clamps t, so an overshoot past 1 on the
				// last frame just lands on the goal.
				mainCamTran.rotation = Quaternion.Slerp(vSrcCamQuaternion, Quaternion.Euler(fAngle, mainCamTran.eulerAngles.y, mainCamTran.eulerAngles.z), fDelay);
				yield return new WaitForEndOfFrame();
			}
			// The mask event is fired before the flight phase starts, so the fade chain begins
			// while the player is still flying.
			CEventManager.Instance.FireEvent<Action>(EEventType.Event_MainUIMaskFaceOut, new Action(this.OnMainUIMask), null);
			Vector3 vCamUpPosition = mainCamTran.position;
			Vector3 vCamDir = mainCamTran.forward.normalized;
			// The camera's flight goal is 100 units along its forward direction, and the player is
			// turned to face a point 100 units beyond that.
			Vector3 vPlayerDstPosition = vCamUpPosition + vCamDir * 100f;
			fDelay = 0f;
			base.gameObject.transform.LookAt(vPlayerDstPosition + vCamDir * 100f);
			// When not already flying, the agent is disabled and wings are loaded before the
			// per-frame Position writes below move the player off the ground path.
			if (!this.IsFlying)
			{
				this.NavAgent.enabled = false;
				this.LoadWing();
			}
			this.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_FLY_TOCLOUD, -1, true);
			GameManager.gameManager.ActiveScene.NameBoardRoot.SetActive(false);
			this.StopShadowEffect();
			while (fDelay < 1f)
			{
				fDelay += 1f * Time.deltaTime;
				mainCamTran.position = Vector3.Lerp(vCamUpPosition, vPlayerDstPosition, fDelay);
				// Places the player ahead of the camera. At fDelay 0 it is 2 units ahead and 2
				// below; at fDelay 1 it is 10 + 2 = 12 units ahead and level with the camera.
				Vector3 position = mainCamTran.position + mainCamTran.forward * fDelay * (8f + 2f * fDelay) + mainCamTran.forward * 2f + mainCamTran.up * 2f * (fDelay - 1f);
				this.Position = position;
				yield return new WaitForEndOfFrame();
			}
			yield break;
		}

		private void OnMainUIMask()
		{
			// Continues the chain: when the mask fade is done, the loading face-in event is asked
			// to call OnLoadingFaceIn.
			CEventManager.Instance.FireEvent<EventDelegate.Callback>(EEventType.Event_ShowLoadingFaceIn, new EventDelegate.Callback(this.OnLoadingFaceIn), null);
		}

		private void OnLoadingFaceIn()
		{
			// Loads whatever scene CurSceneClassId holds when this callback fires.
			LoadingWindow.LoadScene((GameDefine_Globe.SCENE_DEFINE)GameManager.Instance.PlayerDataPool.CurSceneClassId);
		}

		public bool IsAutoSearchTransmit(object msg)
		{
			return msg is CG_AutoSearchChangeScene;
		}

		/// <summary>
		/// Checks run in order and stop at the first failure. The flying, team-ship and
		/// dimension-mission checks fail silently; the later checks show a tip. A target scene of
		/// Type 3 also needs a guild scene instance, meaning GuildSceneInstId is not -1.
		/// </summary>
		public bool IsCanTransmit(int nTargetSceneId)
		{
			if (this.IsFlying && !this.IsCanFlyOperate)
			{
				return false;
			}
			if (this.IsInTeamShipCanNotMove())
			{
				return false;
			}
			if (GameManager.gameManager.MissionManager.IsInDimesionMission())
			{
				return false;
			}
			if (this.CombatState == ECombatState.EState_CombatWithUser)
			{
				MessageTipManager.ShowTips(10203, new object[0]);
				return false;
			}
			int runningScene = GameManager.gameManager.RunningScene;
			Tab_SceneClass curSceneTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(runningScene);
			if (curSceneTab == null || !curSceneTab.CanTransmit)
			{
				MessageTipManager.ShowTips(10204, new object[0]);
				return false;
			}
			Tab_SceneClass targetSceneTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(nTargetSceneId);
			if (targetSceneTab != null && targetSceneTab.Type == 3 && GameManager.Instance.PlayerDataPool.GuildSceneInstId == -1)
			{
				MessageTipManager.ShowTips(14021, new object[0]);
				return false;
			}
			if (!this.CanGotoScene(nTargetSceneId))
			{
				MessageTipManager.ShowTips(2003188, new object[0]);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Both scene rows must exist. A move is allowed when either scene has Type 0, when both
		/// SceneIDs are 52, or when both lie in 1600–1610 inclusive. For example, from Type 2 scene
		/// 1605 to scene 1600 gives true, and to scene 1611 gives false.
		/// </summary>
		public bool CanGotoScene(int nSceneId)
		{
			int curSceneClassId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
			Tab_SceneClass curSceneTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(curSceneClassId);
			if (curSceneTab == null)
			{
				return false;
			}
			Tab_SceneClass targetSceneTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(nSceneId);
			if (targetSceneTab == null)
			{
				return false;
			}
			if (targetSceneTab.Type == 0)
			{
				return true;
			}
			if (curSceneTab.Type == 0)
			{
				return true;
			}
			if (curSceneTab.SceneID == 52 && targetSceneTab.SceneID == 52)
			{
				return true;
			}
			if (curSceneTab.SceneID >= 1600 && curSceneTab.SceneID <= 1610 && targetSceneTab.SceneID >= 1600 && targetSceneTab.SceneID <= 1610)
			{
				return true;
			}
			return false;
		}

		public override void PlayPose(Tab_PoseBase vPoseBase)
		{
			// After the base pose plays, its localized text is also sent as a chat message of type
			// 4.
			base.PlayPose(vPoseBase);
			CG_ChatSendMsg cG_ChatSendMsg = new CG_ChatSendMsg();
			cG_ChatSendMsg.MsgType = 4;
			cG_ChatSendMsg.Message = StrDictionary.GetClientDictionaryString(vPoseBase.TextID, new object[0]);
			NetworkSystem.Instance.SendMessage(cG_ChatSendMsg);
		}

		public void OnPlayerEnterScene()
		{
			// Online, the cached enter position is snapped to the terrain; offline, the default
			// position is used.
			if (GameManager.gameManager.OnLineState)
			{
				this.Position = ActiveScene.GetTerrainPosition(GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterScenePos);
			}
			else
			{
				this.Position = this.DefaultPosition();
			}
			// The AudioListener is added only once and then reused, and it is disabled only while
			// the running scene is 2.
			if (this.m_AudioListener == null)
			{
				this.m_AudioListener = base.gameObject.AddComponent<AudioListener>();
			}
			if (GameManager.gameManager.RunningScene == 2)
			{
				this.m_AudioListener.enabled = false;
			}
			else
			{
				this.m_AudioListener.enabled = true;
			}
			GameManager.gameManager.ClearNPCSoundPlayedList();
			this.InitNavAgent();
			if (this.AnimLogic == null)
			{
				this.AnimLogic = this.CheckAndAddComp<AnimationLogic>(this, null, true, null);
			}
			if (this.ObjEffectLogic == null)
			{
				this.ObjEffectLogic = this.CheckAndAddComp<EffectLogic>(this, null, true, null);
			}
			this.InitEffect();
			// Arrival always starts grounded, and the role base ID and server ID are taken from
			// the enter-scene cache.
			this.IsFlying = false;
			this.StopEffect(10, true);
			this.BaseAttr.RoleBaseID = GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneRoleBaseID;
			this.ServerID = GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneServerID;
			CameraLogic.Instance.Init();
			GameManager.gameManager.MissionManager.OnChangeScene();
			// Clears the world-transfer request flag that ChangeScene set.
			GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false;
			GameManager.gameManager.PlayerDataPool.MiniMapData.ClearShiLiMove();
			GameManager.gameManager.PlayerDataPool.HonorData.PopAllNewAchvsAfterLogin();
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_PlaySnowEffectInBingPoYuan, GameManager.gameManager.RunningScene == 16, null);
			// Boss flag values 3 and 4 open the boss UI once, and the flag is reset to -1 so it
			// does not reopen on the next scene entry.
			if (GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag == 3 || GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag == 4)
			{
				UIManager.ShowUI(0xE7, new UILoadTask.OnOpenUIDelegate(WorldBossUILogic.OnItemBtnClick), new object[]
				{
					GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag
				});
				GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag = -1;
			}
			else if (GameManager.gameManager.PlayerDataPool.IsQuitFromXingYuCopyScene)
			{
				GameManager.gameManager.PlayerDataPool.IsQuitFromXingYuCopyScene = false;
				if (!Utils.IsNewTiShen3())
				{
					UIManager.ShowUI(0x368, null, new object[0]);
				}
			}
		}

		public void OnPlayerOptMove()
		{
			// Clearing CurUseSkillId stops UpdateTargetMove and OnMoveOver from entering combat
			// after a manual move.
			this.CurUseSkillId = -1;
			this.LeaveAutoCombat();
			this.LeaveTeamFollow(true);
		}

		protected override void OnMoveOver()
		{
			// On arrival, an enemy or neutral target with a pending skill enters combat. A
			// friendly NPC that was walked to (MoveTarget set) opens its dialog, and MoveTarget is
			// cleared so the dialog opens only once.
			if (this.SelectTarget != null)
			{
				if (Reputation.IsEnemy(this.SelectTarget) || Reputation.IsNeutral(this.SelectTarget))
				{
					if (this.m_SkillCore != null && !this.m_SkillCore.IsUsingSkill && this.CurUseSkillId != -1)
					{
						this.OnEnterCombat(this.SelectTarget);
					}
				}
				else if (this.SelectTarget is Obj_NPC && null != this.MoveTarget)
				{
					Singleton<DialogCore>.GetInstance().ShowNpcDialog(this.SelectTarget as Obj_NPC);
					this.MoveTarget = null;
				}
			}
		}

		/// <summary>
		/// Continues only when alive and DialogCore reports IsShow. Null, destroyed, bound and
		/// dead-NPC targets are ignored, as are NPC types 9 and 10. Approach and stop ranges are 3
		/// and 2, or 15 and 14 for a king NPC.
		/// </summary>
		public void OnSelectTarget(Obj_Character targetObj, bool isMoveAgainSelect = true)
		{
			if (this.IsDie() || !Singleton<DialogCore>.Instance.IsShow)
			{
				return;
			}
			if (targetObj == null)
			{
				return;
			}
			if (!targetObj.gameObject)
			{
				return;
			}
			if (targetObj.IsInBind)
			{
				return;
			}
			if (targetObj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC && targetObj.IsDie())
			{
				return;
			}
			Tab_RoleBaseAttr roleBaseTab = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(targetObj.BaseAttr.RoleBaseID);
			if (roleBaseTab != null && (roleBaseTab.NpcType == 9 || roleBaseTab.NpcType == 10))
			{
				return;
			}
			float approachRange = 3f;
			float stopRange = 2f;
			Obj_NPC obj_NPC = targetObj as Obj_NPC;
			if (obj_NPC != null && obj_NPC.NPCType == NPCType.NPCType_King)
			{
				approachRange = 15f;
				stopRange = 14f;
			}
			this.SelectTarget = targetObj;
			// Only friendly targets that are not other players (talkable NPCs) trigger the approach;
			// SelectTarget is already set either way.
			if (isMoveAgainSelect && Reputation.GetObjReputionType(this.SelectTarget, -1, -1, -1) == CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIEND && this.SelectTarget.ObjType != GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
			{
				// Walking compares the 2D distance; the flying branch compares the full 3D
				// distance and only shows a tip.
				if (!this.IsFlying && MyUtility.GetDistance2D(this.ObjTransform.position, targetObj.ObjTransform.position) > approachRange)
				{
					if (this.IsCanOperate_Move())
					{
						this.RequestMoveTo(targetObj.ObjTransform.position, stopRange, false, false, null);
						this.LeaveAutoCombat();
						// MoveTarget is set after the move request, so OnMoveOver can open the NPC
						// dialog on arrival.
						this.MoveTarget = targetObj.gameObject;
					}
				}
				else if (this.IsFlying && Vector3.Distance(this.ObjTransform.position, targetObj.ObjTransform.position) > approachRange)
				{
					MessageTipManager.ShowTips(11208, new object[0]);
				}
				else
				{
					Obj_NPC obj_NPC2 = targetObj as Obj_NPC;
					// When already in range, the dialog opens only once Time.time passes
					// ShowDialogInterval; the player then faces the target and stops.
					if (obj_NPC2 != null && Time.time > this.ShowDialogInterval)
					{
						Singleton<DialogCore>.GetInstance().ShowNpcDialog(obj_NPC2);
					}
					this.FaceTo(targetObj.ObjTransform.position);
					this.RequestStopMove(true);
				}
			}
			// Runs for every selected target: team follow ends, the server is told the selection,
			// and auto-combat is switched to the new target.
			this.LeaveTeamFollow(true);
			CG_SelectTarget cG_SelectTarget = new CG_SelectTarget();
			cG_SelectTarget.ObjId = targetObj.ServerID;
			NetworkSystem.Instance.SendMessage(cG_SelectTarget);
			if (GameManager.gameManager.IsAutoCombat)
			{
				this.NextBehav = NextBehavior.SWITCH;
			}
		}

		/// <summary>
		/// Removes the selection visuals from the old target and adds a ring to the new one. An old
		/// NPC that changed has its name board closed when not friendly or when it uses model 81119
		/// or 81120, and its three ring effects are always stopped.
		/// </summary>
		private void OnSelectTargetChange(Obj_Character objOld, Obj_Character objNew)
		{
			if (objOld != null && objOld.gameObject)
			{
				if (objOld is Obj_NPC)
				{
					Obj_NPC obj_NPC = objOld as Obj_NPC;
					if (objNew != objOld)
					{
						if (!Reputation.IsFriend(objOld))
						{
							if (obj_NPC.NPCHeadInfo != null && obj_NPC.NPCHeadInfo.gameObject.activeSelf)
							{
								if (obj_NPC.NPCHeadInfo.m_LabelName.gameObject.activeSelf && !obj_NPC.NPCHeadInfo.InXianTaiFuBen())
								{
									objOld.CloseNameBoard(false);
								}
							}
							else
							{
								objOld.CloseNameBoard(false);
							}
						}
						if (obj_NPC.ModelID == 81119 || obj_NPC.ModelID == 81120)
						{
							if (obj_NPC.NPCHeadInfo != null && obj_NPC.NPCHeadInfo.gameObject.activeSelf && obj_NPC.NPCHeadInfo.m_LabelName.gameObject.activeSelf)
							{
								objOld.CloseNameBoard(false);
							}
						}
					}
					objOld.StopEffect(301, true);
					objOld.StopEffect(304, true);
					objOld.StopEffect(410, true);
				}
				else
				{
					this.SelectTarget.StopEffect(305, true);
					this.SelectTarget.StopEffect(301, true);
				}
			}
			if (objNew != null)
			{
				// Ring choice examples: a friendly or neutral other player gets 305, an enemy NPC
				// gets 301, a friendly king gets 304, a friendly model 81119 NPC gets 410, and any
				// other type keeps the default 301.
				int ringEffectId = 301;
				if (objNew.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
				{
					if (Reputation.IsFriend(objNew) || Reputation.IsNeutral(objNew) || Reputation.IsFriendInQingXuan(objNew))
					{
						ringEffectId = 305;
					}
					else
					{
						ringEffectId = 301;
					}
				}
				if (objNew.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
				{
					if (Reputation.IsFriend(objNew) || Reputation.IsNeutral(objNew))
					{
						Obj_NPC obj_NPC2 = objNew as Obj_NPC;
						if (obj_NPC2 != null && obj_NPC2.NPCType == NPCType.NPCType_King)
						{
							ringEffectId = 304;
						}
						else if (obj_NPC2 != null && (obj_NPC2.ModelID == 81119 || obj_NPC2.ModelID == 81120))
						{
							ringEffectId = 410;
						}
						else
						{
							ringEffectId = 304;
						}
					}
					else if (Reputation.IsEnemy(objNew))
					{
						ringEffectId = 301;
					}
				}
				// Selecting the main player itself shows no ring and fires no focus event.
				if (objNew.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
				{
					return;
				}
				Obj_NPC obj_NPC3 = objNew as Obj_NPC;
				// The name board is reset for everything except king and common NPCs.
				if (obj_NPC3 == null || (obj_NPC3.NPCType != NPCType.NPCType_King && obj_NPC3.NPCType != NPCType.NPCType_Common))
				{
					objNew.ResetNameBoard();
				}
				objNew.PlayEffect(ringEffectId, null, null, 1f);
				CEventManager.Instance.FireEvent(EEventType.Event_OnFocusTargetChange, null);
			}
		}

		/// <summary>
		/// The HP, MP and XP notifications are overridden with empty bodies, so the main player
		/// does nothing on these changes.
		/// </summary>
		public override void OptHPChange()
		{
		}

		public override void OptMPChange()
		{
		}

		public override void OptXPChange()
		{
		}

		protected override void OnVipCostChange()
		{
			base.OnVipCostChange();
		}

		/// <summary>
		/// The first call (m_lastLevel 0 or below) only records the level. Later calls act only on
		/// a change: for example, 10 to 11 plays the sound, stores 11 and notifies the mission
		/// manager.
		/// </summary>
		public override void OptLevelChange()
		{
			if (this.m_lastLevel > 0)
			{
				if (this.m_lastLevel != this.BaseAttr.Level)
				{
					GameManager.gameManager.SoundManager.PlaySoundEffect(69, 1f);
					this.m_lastLevel = this.BaseAttr.Level;
					GameManager.gameManager.MissionManager.OnLevelUp();
					return;
				}
			}
			else
			{
				this.m_lastLevel = this.BaseAttr.Level;
			}
		}

		public override void OptHeadPicChange()
		{
		}

		public override void OptNameChange()
		{
		}

		public override void OnExpChange()
		{
		}

		public void OnOffLineExpChange()
		{
		}

		public override void OptForceChange()
		{
			base.OptForceChange();
			// After the base update, every pooled other player has its name board colour set
			// again.
			List<Obj> objPoolsValues = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
			for (int i = 0; i < objPoolsValues.Count; i++)
			{
				if (objPoolsValues[i] != null)
				{
					if (objPoolsValues[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
					{
						Obj_OtherPlayer objOtherPlayer = objPoolsValues[i] as Obj_OtherPlayer;
						if (objOtherPlayer != null)
						{
							objOtherPlayer.SetNameBoardColor();
						}
					}
				}
			}
		}

		/// <summary>
		/// The relive UI opens only when the check passes and UI 145 is not shown; function event 0
		/// is queued only if it is not already listed. The method always returns true.
		/// </summary>
		public override bool OnCorpse()
		{
			base.OnCorpse();
			if (this.CheckOpenReliveUI())
			{
				if (UIManager.GetUIByUIInfo(145) == null)
				{
					UIManager.ShowUI(75, delegate (bool bSync, object[] vParams)
					{
						UIManager.CloseMainUI();
					}, null);
					UIManager.CloseAllTipUI();
				}
				if (!GameManager.gameManager.FuncEventManager.IsContainsCurList(0))
				{
					GameManager.gameManager.FuncEventManager.AddCacheEventQueue(0, null);
				}
			}
			return true;
		}

		public override bool OnDie(bool bAttack, bool bCanPlayDeathAnim = true, float attackFlyRange = 0f, int attackFlyTime = 0)
		{
			// A repeat death returns false before any work, so the base death and cleanup run once
			// per life.
			if (this.IsDie())
			{
				return false;
			}
			base.OnDie(bAttack, bCanPlayDeathAnim, 0f, 0);
			if (GameManager.gameManager.AutoSearch != null)
			{
				GameManager.gameManager.AutoSearch.Stop();
			}
			if (this.CheckOpenReliveUI())
			{
				StartCoroutineManager.inst.StartCoroutine(this.OpenReliveUI());
			}
			GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false;
			this.CancelAllMoveOpt(false, false);
			GameManager.Instance.ReleaseTouch();
			LogModule.DebugLog(GameManager.gameManager.RunningScene);
			// In scenes with Type above 0, a stage-end event with status 3 is reported if the
			// scene belongs to a world boss entry, otherwise if it belongs to a copy-scene limit
			// entry; at most one report is sent.
			if (DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene).Type > 0)
			{
				List<Tab_WorldBoss> listData = DataInstance<Tab_WorldBoss>.Instance.ListData;
				for (int i = 0; i < listData.Count; i++)
				{
					if (listData[i].SceneID == GameManager.gameManager.RunningScene)
					{
						JsonData jsonData = ChanConnector.GetJsonData();
						jsonData["event_type"] = "EventStageEnd";
						jsonData["StageID"] = GameManager.gameManager.RunningScene.ToString();
						jsonData["StageStatus"] = 3.ToString();
						SdkEvent.Dot(jsonData);
						return true;
					}
				}
				List<Tab_CopySceneLimit> listData2 = DataInstance<Tab_CopySceneLimit>.Instance.ListData;
				for (int j = 0; j < listData2.Count; j++)
				{
					if (listData2[j].SceneId == GameManager.gameManager.RunningScene)
					{
						JsonData jsonData2 = ChanConnector.GetJsonData();
						jsonData2["event_type"] = "EventStageEnd";
						jsonData2["StageID"] = GameManager.gameManager.RunningScene.ToString();
						jsonData2["StageStatus"] = 3.ToString();
						SdkEvent.Dot(jsonData2);
						return true;
					}
				}
			}
			return true;
		}

		public override bool OnRelife()
		{
			base.OnRelife();
			GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false;
			// Auto-combat resumes after revival only when m_AutoCombatRelive is set; the relive UI
			// is closed through an event.
			if (this.m_AutoCombatRelive)
			{
				this.EnterAutoCombat();
			}
			CEventManager.Instance.FireEvent(EEventType.Event_CloseRelifeUI, null);
			CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, 0, null);
			GameManager.gameManager.PlayerDataPool.CopySceneEndData.PopCopySceneEndMsg();
			return true;
		}

		public override void OptChangPKModle()
		{
			base.OptChangPKModle();
			// Same recolouring as OptForceChange, run after a PK mode change.
			List<Obj> objPoolsValues = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
			for (int i = 0; i < objPoolsValues.Count; i++)
			{
				if (objPoolsValues[i] != null)
				{
					if (objPoolsValues[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
					{
						Obj_OtherPlayer objOtherPlayer = objPoolsValues[i] as Obj_OtherPlayer;
						if (objOtherPlayer != null)
						{
							objOtherPlayer.SetNameBoardColor();
						}
					}
				}
			}
		}

		/// <summary>
		/// OnPlayStoryOver, OnMissionPlayAnimation, OnOpenCopySceneOK and OnRealmLevelChange have
		/// empty bodies and do nothing when called.
		/// </summary>
		public void OnPlayStoryOver(int storyID)
		{
		}

		public void OnMissionPlayAnimation(int missionId)
		{
		}

		private void OnOpenCopySceneOK()
		{
		}

		public void OnRealmLevelChange()
		{
		}

		public void OnItemChange()
		{
			// Only sets a deadline half a second ahead, so repeated item changes keep pushing it
			// later.
			this.m_fTimeDelayOnItemChange = Time.time + 0.5f;
		}
	}
}
