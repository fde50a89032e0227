/*
 * Drives a group point object in the scene on the client. Init reads a Tab_GroupPoint row and the
 * spawn data to place the object on the terrain and set its ids, trigger radius and type. When the
 * row asks for it, Init also starts loading a name board, and OnLoadNameBoard finishes that setup
 * when the prefab arrives. Each frame, Update chains table-driven animations through Play, sends a
 * group point message when the main player is within range of a scene-buff point, and refreshes
 * the head info; LateUpdate then moves the billboard. The mission methods switch the collider and
 * the default effect, and the CanPickUp checks decide whether the main player may interact.
 */
using System;
using System.Collections.Generic;
using Games.Animation_Modle;
using Garrevex;
using UnityEngine;

namespace Games.LogicObj
{
	public class Obj_GroupPoint : global::Games.LogicObj.Obj
	{
		public int GroupPointId
		{
			get
			{
				return this.m_GroupPointId;
			}
		}

		public bool IsHide
		{
			get
			{
				return this.m_IsHide;
			}
		}

		public int SceneGroupPointId
		{
			get
			{
				return this.m_SceneGroupPointId;
			}
		}

		public int MissionId
		{
			get
			{
				return this.m_nMissionId;
			}
		}

		public List<int> Owner
		{
			get
			{
				return this.m_Owner;
			}
		}

		public GameObject HeadInfoBoard
		{
			get
			{
				return this.m_HeadInfoBoard;
			}
		}

		protected override void Update()
		{
			// Animation chaining happens in two phases. First it waits until the current clip is
			// seen playing, then it starts the next animation from the table once that clip stops.
			// This keeps the chain from advancing before the clip has begun.
			if (this.m_AnimationLogic != null && this.m_NextAnimId >= 0 && this.m_AnimationLogic.Animation != null)
			{
				if (!this.m_PlayCurAnim)
				{
					if (this.m_AnimationLogic.Animation.IsPlaying(this.m_CurAnimName))
					{
						this.m_PlayCurAnim = true;
					}
				}
				else if (!this.m_AnimationLogic.Animation.IsPlaying(this.m_CurAnimName))
				{
					this.Play(this.m_NextAnimId);
				}
			}
			// Distance is measured on the horizontal plane only, with y set to zero, and compared
			// with half the table Area. m_bIsTrigger blocks repeat messages until the timer below
			// clears it, so a player who stays in range sends the message again after each reset.
			if (!this.m_bIsTrigger)
			{
				Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
				if (mainPlayer == null)
				{
					return;
				}
				if (mainPlayer.IsDie())
				{
					return;
				}
				if (this.m_eType == ELifeSkillType.Type_SceneBuff && MyUtility.GetDistance2D(new Vector3(mainPlayer.Position.x, 0f, mainPlayer.Position.z), new Vector3(base.ObjTransform.position.x, 0f, base.ObjTransform.position.z)) <= this.m_fDistance)
				{
					this.m_bIsTrigger = true;
					GameManager.Instance.ActiveScene.GroupPointMessage.AddMsg(base.ServerID, this.m_GroupPointId);
				}
			}
			if (this.m_HeadInfo != null)
			{
				this.m_HeadInfo.MyUpdate();
			}
			// This timer runs on its own, apart from the trigger: it adds up frame time and clears
			// the trigger flag every 3 seconds.
			this.m_FixedTime += Time.deltaTime;
			if (this.m_FixedTime >= 3f)
			{
				this.m_FixedTime = 0f;
				this.m_bIsTrigger = false;
			}
		}

		/// <summary>
		/// Returns without action when the id is not in Tab_Animation or when no AnimationLogic
		/// exists; otherwise AnimationLogic chooses the follow-up state.
		/// </summary>
		public void OnAnimationFinish(int animationID)
		{
			if (DataInstance<Tab_Animation>.Instance.GetDataById(animationID) == null)
			{
				return;
			}
			if (this.m_AnimationLogic == null)
			{
				return;
			}
			this.m_AnimationLogic.EnterNextAnima(animationID);
		}

		public override void LateUpdate()
		{
			base.LateUpdate();
			// The billboard is updated in LateUpdate so it follows the object after this frame's
			// movement.
			if (this.m_HeadInfo != null && this.m_HeadInfo.m_BillBoard != null)
			{
				this.m_HeadInfo.m_BillBoard.RunUpdate();
			}
		}

		/// <summary>
		/// Returns false without setting any ids when the group point id is not in Tab_GroupPoint.
		/// It must run before InitAnimation, ShowNameBoard and the mission methods, because they
		/// look up the table by m_GroupPointId.
		/// </summary>
		public bool Init(Obj_Group_InitData initData)
		{
			if (null == base.ObjTransform)
			{
				this.m_ObjTransform = base.gameObject.transform;
			}
			Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(initData.m_nGroupPointId);
			if (dataById == null)
			{
				return false;
			}
			// Only X and Z come from the spawn data; the height comes from the terrain.
			base.ObjTransform.position = global::Games.Scene.ActiveScene.GetTerrainPosition(new Vector3(initData.m_fPosX, 0f, initData.m_fPosZ));
			base.ObjTransform.rotation = Utils.DirServerToClient(initData.m_fFaceDir);
			this.m_nMissionId = initData.m_nMissionId;
			base.ServerID = initData.m_nServerId;
			base.ModelID = initData.m_nModelId;
			this.m_ObjType = global::Games.GlobeDefine.GameDefine_Globe.OBJ_TYPE.OBJ_GROUPPOINT;
			this.m_GroupPointId = initData.m_nGroupPointId;
			this.m_SceneGroupPointId = initData.m_nSceneGroupId;
			// Area is treated as a diameter: an Area of 6 gives a trigger radius of 3.
			this.m_fDistance = dataById.Area / 2f;
			this.m_eType = (ELifeSkillType)dataById.Type;
			this.m_bIsTrigger = false;
			this.m_lLifeEndTime = initData.m_lLifeEndTime;
			if (this.ObjEffectLogic == null)
			{
				this.ObjEffectLogic = this.CheckAndAddComp<EffectLogic>(this, null, true, null);
			}
			base.InitEffect();
			// The board loads asynchronously, and m_HeadInfo stays null until OnLoadNameBoard
			// runs.
			if (dataById.IsShowNameBoard)
			{
				this.InitNameBoard();
			}
			this.m_IsHide = false;
			return true;
		}

		/// <summary>
		/// Only the child named Model is deactivated; the object itself and its collider stay
		/// active.
		/// </summary>
		public void HideModel()
		{
			if (base.ObjTransform.Find("Model") != null)
			{
				base.ObjTransform.Find("Model").gameObject.SetActive(false);
			}
			this.m_IsHide = true;
		}

		/// <summary>
		/// This needs a child named Model; without one, no AnimationLogic is created and Update's
		/// chaining stays inactive. If the row's mission is done and an achieve animation is set,
		/// that animation plays instead of the initial one; -1 means no animation is set.
		/// </summary>
		public void InitAnimation(Tab_CharModel vCharModel)
		{
			Transform transform = null;
			if (base.gameObject == null)
			{
				LogModule.DebugLog("GroupPoint is Null:Model id is " + vCharModel.Id.ToString());
				return;
			}
			if (base.ObjTransform.Find("Model") != null)
			{
				transform = base.ObjTransform.Find("Model");
			}
			if (transform != null)
			{
				this.m_AnimationLogic = this.CheckAndAddComp<AnimationLogic>(this, null, true, null);
				this.m_AnimationLogic.CharModelId = vCharModel.Id;
				this.m_AnimationLogic.AnimResFilePath = vCharModel.AnimPath;
				this.m_Objanimation = transform.gameObject.GetComponent<UnityEngine.Animation>();
				if (this.m_Objanimation)
				{
					this.m_AnimationLogic.InitState(this.m_Objanimation.gameObject, null, false);
				}
				Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(this.GroupPointId);
				if (dataById != null)
				{
					if (GameManager.gameManager.MissionManager.IsMissionHaveDone(dataById.MissionId) && dataById.AchieveAnimId != -1)
					{
						this.Play(dataById.AchieveAnimId);
						return;
					}
					if (dataById.InitAnimId != -1)
					{
						this.Play(dataById.InitAnimId);
					}
				}
			}
		}

		/// <summary>
		/// ModelID is stored before the table lookup, so an unknown id still changes it. Effects
		/// are cleared before the asynchronous reload, which reports back through
		/// ObjManager.AsycReloadGroupPointModelOver.
		/// </summary>
		public void ReloadModel(int nModelId)
		{
			this.m_ModelID = nModelId;
			Tab_CharModel dataById = DataInstance<Tab_CharModel>.Instance.GetDataById(nModelId);
			if (dataById == null)
			{
				return;
			}
			base.ClearEffect();
			ObjManager.ReloadModel(this.gameObject, dataById.ResPath, this, true, dataById.Id, new CharModelLoadTask.LoadSingleFinish(ObjManager.AsycReloadGroupPointModelOver), null);
		}

		private void InitNameBoard()
		{
			ResourceManager.LoadHeadInfoPrefab(426, this.gameObject, "GroupPointHeadInfo", new ResourceManager.LoadHeadInfoDelegate(this.OnLoadNameBoard));
		}

		/// <summary>
		/// If a board is already attached, the newly loaded one is released, so repeated loads keep
		/// a single board.
		/// </summary>
		private void OnLoadNameBoard(GameObject objNameBoard)
		{
			if (this.m_HeadInfoBoard)
			{
				ResourceManager.UnLoadHeadInfoPrefab(objNameBoard);
				return;
			}
			if (null != objNameBoard)
			{
				this.m_HeadInfoBoard = objNameBoard;
				this.m_HeadInfo = this.CheckAndAddComp<GroupPointHeadInfo>(this, this.m_HeadInfoBoard, true, null);
				if (this.m_HeadInfo != null)
				{
					Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(this.GroupPointId);
					if (dataById != null)
					{
						this.m_HeadInfo.SetName(dataById.Name);
					}
					this.m_HeadInfo.SetLifeEndTime(this.m_lLifeEndTime);
					this.m_HeadInfo.UpdateScenePoint(this.GetScenePoint());
				}
				// ShowNameBoard may hide the board again when the name-board hide mask is set; the
				// billboard is bound to this object either way.
				this.ShowNameBoard();
				this.m_HeadInfo.m_BillBoard = objNameBoard.GetComponent<BillBoard>();
				this.m_HeadInfo.m_BillBoard.BindObj = this.gameObject;
				GameManager.gameManager.BillSetAttr(this.m_HeadInfo.m_BillBoard);
				this.m_HeadInfo.m_BillBoard.ResetBillBoardPosition();
			}
		}

		public void ShowNameBoard()
		{
			if (!this.CanShowNameBoard())
			{
				this.CloseNameBoard();
				return;
			}
			if (this.m_HeadInfoBoard != null && !this.m_HeadInfoBoard.activeSelf)
			{
				this.m_HeadInfoBoard.SetActive(true);
			}
			Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(this.GroupPointId);
			if (dataById != null)
			{
				this.m_HeadInfo.SetName(dataById.Name);
			}
			this.m_HeadInfo.SetLifeEndTime(this.m_lLifeEndTime);
			this.m_HeadInfo.UpdateScenePoint(this.GetScenePoint());
			if (this.m_HeadInfo.m_BillBoard != null)
			{
				GameManager.gameManager.BillSetAttr(this.m_HeadInfo.m_BillBoard);
				this.m_HeadInfo.m_BillBoard.ResetBillBoardPosition();
			}
		}

		/// <summary>
		/// Only rows of Type 9 use ParamList[3]. Zero or negative values, and every other type,
		/// return 0; for example, ParamList[3] = 5 returns 5.
		/// </summary>
		private int GetScenePoint()
		{
			Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(this.m_GroupPointId);
			if (dataById == null)
			{
				return 0;
			}
			if (dataById.Type == 9)
			{
				if (dataById.ParamList[3] <= 0)
				{
					return 0;
				}
				return dataById.ParamList[3];
			}
			return 0;
		}

		protected bool CanShowNameBoard()
		{
			return this.m_HeadInfo != null && !Singleton<ObjManager>.Instance.GetHideMask(global::Games.GlobeDefine.GameDefine_Globe.HideMask.NameBoard);
		}

		public void CloseNameBoard()
		{
			if (null != this.m_HeadInfoBoard && this.m_HeadInfoBoard.activeSelf)
			{
				this.m_HeadInfoBoard.SetActive(false);
			}
		}

		/// <summary>
		/// Falls back to 0 when either the group point row or its CharModel row is missing.
		/// </summary>
		public float GetDeltaHeight()
		{
			float result = 0f;
			Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(this.GroupPointId);
			if (dataById != null)
			{
				Tab_CharModel dataById2 = DataInstance<Tab_CharModel>.Instance.GetDataById(dataById.CharModelID);
				if (dataById2 != null)
				{
					result = dataById2.HeadInfoHeight;
				}
			}
			return result;
		}

		/// <summary>
		/// Resetting m_PlayCurAnim makes Update wait for the new clip to start. A NextAnimId of 0
		/// or less ends the chain by storing -1, which turns off the check in Update.
		/// </summary>
		public void Play(int animId)
		{
			this.m_AnimationLogic.Play(animId);
			this.m_PlayCurAnim = false;
			Tab_Animation dataById = DataInstance<Tab_Animation>.Instance.GetDataById(animId);
			if (dataById != null && dataById.NextAnimId > 0)
			{
				this.m_NextAnimId = dataById.NextAnimId;
				this.m_CurAnimName = dataById.AinmName;
				return;
			}
			this.m_NextAnimId = -1;
			this.m_CurAnimName = "";
		}

		/// <summary>
		/// Returns the first accepted mission, in dictionary enumeration order, whose group point
		/// is this one, or -1 when none matches.
		/// </summary>
		public int CheckActive()
		{
			Dictionary<int, MissionUnit> missionDict = GameManager.gameManager.MissionManager.Missions.MissionDict;
			foreach (int num in missionDict.Keys)
			{
				if (missionDict[num].State == EMission_State.Mission_Accepted && GameManager.gameManager.MissionManager.GetGroupPointId(num) == this.GroupPointId)
				{
					return num;
				}
			}
			return -1;
		}

		/// <summary>
		/// The mission is registered with GroupPointsManager only when the table row exists; the
		/// collider is enabled only for rows that need a click.
		/// </summary>
		public void ActiveMissionGroupPoint(int nMissionId)
		{
			Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(this.GroupPointId);
			if (dataById != null)
			{
				if (dataById.IsNeedClick)
				{
					this.SetColliderState(true);
				}
				if (dataById.DefaultEffectID != -1)
				{
					base.PlayEffect(dataById.DefaultEffectID, null, null, null);
				}
				this.m_nMissionId = nMissionId;
				GameManager.gameManager.GroupPointsManager.AddActiveMissionGroupPointDict(nMissionId, this.GroupPointId);
			}
		}

		/// <summary>
		/// The mission id is cleared even when the row is missing, but the collider and effect are
		/// reset only when the row exists.
		/// </summary>
		public void DeActiveMissionGroupPoint()
		{
			this.m_nMissionId = -1;
			Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(this.GroupPointId);
			if (dataById != null)
			{
				this.SetColliderState(false);
				if (dataById.DefaultEffectID != -1)
				{
					base.StopEffect(dataById.DefaultEffectID, true);
				}
			}
		}

		/// <summary>
		/// Does nothing when the object has no CapsuleCollider.
		/// </summary>
		public void SetColliderState(bool bEnable)
		{
			CapsuleCollider component = base.gameObject.GetComponent<CapsuleCollider>();
			if (component)
			{
				component.enabled = bEnable;
			}
		}

		/// <summary>
		/// Resolves the string id, fires a speech-bubble event using the row's Height, and by
		/// default also posts the text to the current chat channel under the point's name.
		/// </summary>
		public void ShowPaoPao(int nStrId, float fLifeTime = 1.5f, bool bIsShowInChat = true)
		{
			Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(this.GroupPointId);
			if (dataById == null)
			{
				return;
			}
			string clientDictionaryString = StrDictionary.GetClientDictionaryString(nStrId, Array.Empty<object>());
			CEventManager.Instance.FireEvent<string, float, int, GameObject, float>(EEventType.Event_ShowStoryPaoPao, clientDictionaryString, fLifeTime, this.m_ServerID, this.gameObject, dataById.Height, null);
			if (bIsShowInChat)
			{
				GameManager.gameManager.ChatManager.AddLocalChat(EChannalType.CURRENT, clientDictionaryString, dataById.Name, null);
			}
		}

		/// <summary>
		/// Refuses when the model matches ParamList[1] for a red-camp player or ParamList[2] for a
		/// blue-camp player. For example, a red-camp player near a point whose ModelID equals
		/// ParamList[1] gets false; every other combination returns true.
		/// </summary>
		public bool CanPickUpGuildBattleFlag()
		{
			Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
			if (mainPlayer == null)
			{
				return false;
			}
			Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(this.m_GroupPointId);
			if (dataById == null)
			{
				return false;
			}
			EGuildBattleCamp guildBattleCamp = GameManager.gameManager.GuildManager.GetGuildBattleCamp(mainPlayer.GuildGuid);
			return (this.ModelID != dataById.ParamList[1] || guildBattleCamp != EGuildBattleCamp.Type_Red) && (this.ModelID != dataById.ParamList[2] || guildBattleCamp != EGuildBattleCamp.Type_Blue);
		}

		/// <summary>
		/// Refuses with a tip when the main player is already in m_Owner or when the owner count
		/// has reached ParamList[1]. The tip id depends on whether the scene class is 610. For
		/// example, with ParamList[1] = 3 and three owners, a fourth player is refused.
		/// </summary>
		public bool CanPickUpTuTeng()
		{
			Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
			if (mainPlayer == null)
			{
				return false;
			}
			Tab_GroupPoint dataById = DataInstance<Tab_GroupPoint>.Instance.GetDataById(this.m_GroupPointId);
			if (dataById == null)
			{
				return false;
			}
			int curSceneClassId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
			if (this.m_Owner.Contains(mainPlayer.ServerID))
			{
				if (curSceneClassId == 610)
				{
					MessageTipManager.ShowTips(30150032, Array.Empty<object>());
				}
				else
				{
					MessageTipManager.ShowTips(46320, Array.Empty<object>());
				}
				return false;
			}
			if (this.m_Owner.Count >= dataById.ParamList[1])
			{
				if (curSceneClassId == 610)
				{
					MessageTipManager.ShowTips(30150031, Array.Empty<object>());
				}
				else
				{
					MessageTipManager.ShowTips(46319, Array.Empty<object>());
				}
				return false;
			}
			return true;
		}

		private int m_GroupPointId;

		private int m_SceneGroupPointId;

		private int m_nMissionId;

		private AnimationLogic m_AnimationLogic;

		private UnityEngine.Animation m_Objanimation;

		private string m_AnimPath;

		/// <summary>
		/// Trigger radius, set to half of the table Area.
		/// </summary>
		private float m_fDistance;

		/// <summary>
		/// Set when the trigger message is sent and cleared by the 3-second timer in Update.
		/// </summary>
		private bool m_bIsTrigger;

		private ELifeSkillType m_eType;

		private long m_lLifeEndTime;

		private List<int> m_Owner = new List<int>();

		private GameObject m_HeadInfoBoard;

		private GroupPointHeadInfo m_HeadInfo;

		/// <summary>
		/// True once the current chained clip has been seen playing.
		/// </summary>
		private bool m_PlayCurAnim;

		private string m_CurAnimName = "";

		/// <summary>
		/// A value of -1 means no chained animation is pending.
		/// </summary>
		private int m_NextAnimId = -1;

		private bool m_IsHide;

		/// <summary>
		/// Seconds accumulated since the trigger flag was last cleared.
		/// </summary>
		private float m_FixedTime;
	}
}
