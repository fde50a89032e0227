/*
 * Turns a create message into a living scene object and keeps it in step with the server
 * afterwards. Init copies the message into BaseAttr and local fields, binds the NavMeshAgent,
 * effects and AnimationLogic, sets the dead or normal state, resumes any move in progress and asks
 * for the model; when the model arrives, animation and effects are bound to it and the current
 * state replays. Each frame Update steps the straight-line move and releases due delayed damage
 * boards. Animation goes through SetObjAnimState, which skips a repeat of the current state unless
 * forced, and the attribute hooks near the end are empty or refresh the name board so subclasses
 * can react.
 */
using System;
using System.Collections.Generic;
using Games.Animation_Modle;
using Games.GlobeDefine;
using Games.Scene;
using Garrevex;
using UnityEngine;
using UnityEngine.AI;

namespace Games.LogicObj
{
    /// <summary>
    /// Base of every living scene object (NPCs and monsters, other players, the main player):
    /// created from its Obj_Init_Data, it keeps the server id, GUID, base attributes (name, level,
    /// force, HP), facing and state, walks to the points the move messages give, plays its
    /// animation states and effects, and shows its name and damage boards.
    /// </summary>
    public class Obj_Character : Obj
    {
        /// <summary>
        /// Each character gets its own BaseAttr and SkillCore here, so the BaseAttr null checks
        /// below matter only after a caller assigns null through the setter.
        /// </summary>
        public Obj_Character()
        {
            m_BaseAttr = new BaseAttr();
            m_SkillCore = new global::Games.SkillModle.SkillCore();
        }

        #region attributes
        public BaseAttr m_BaseAttr;
        /// <summary>
        /// Virtual so a subclass can supply another attribute store; the members below read through
        /// this property, not the field.
        /// </summary>
        public virtual BaseAttr BaseAttr
        {
            get { return m_BaseAttr; }
            set { m_BaseAttr = value; }
        }

        private long m_GUID;
        public long GUID
        {
            get { return m_GUID; }
            set { m_GUID = value; }
        }

        /// <summary>
        /// Reads 0 without attributes. A write stores to BaseAttr and then calls OptLevelChange
        /// even when the value is unchanged, and does nothing at all when there is no BaseAttr.
        /// </summary>
        public int Level
        {
            get { return BaseAttr != null ? BaseAttr.Level : 0; }
            set
            {
                if (BaseAttr != null)
                {
                    BaseAttr.Level = value;
                    OptLevelChange();
                }
            }
        }

        public int RoleBaseId
        {
            get { return BaseAttr != null ? BaseAttr.RoleBaseID : -1; }
        }

        private int m_MenPai = -1;
        public virtual int MenPai
        {
            get { return m_MenPai; }
            set { m_MenPai = value; }
        }

        private int m_Sex;
        public virtual int Sex
        {
            get { return m_Sex; }
            set { m_Sex = value; }
        }

        /// <summary>
        /// Starts at -1; outside code can only read it, and only a subclass changes it through
        /// SetGuildGuid.
        /// </summary>
        private long m_GuildGuid = -1;
        public virtual long GuildGuid
        {
            get { return m_GuildGuid; }
        }

        protected void SetGuildGuid(long guid)
        {
            m_GuildGuid = guid;
        }

        private int m_MountID = -1;
        public virtual int MountID
        {
            get { return m_MountID; }
            set { m_MountID = value; }
        }

        private int m_BianShenId = -1;
        public virtual int BianShenId
        {
            get { return m_BianShenId; }
            set { m_BianShenId = value; }
        }

        private int m_TeamShipId = -1;
        public virtual int TeamShipId
        {
            get { return m_TeamShipId; }
            set { m_TeamShipId = value; }
        }

        private int m_TeamId = -1;
        /// <summary>
        /// Only a real change calls OnTeamIdChange, which refreshes the name board; Init writes the
        /// field directly, so creation runs no hook.
        /// </summary>
        public virtual int TeamId
        {
            get { return m_TeamId; }
            set
            {
                if (m_TeamId != value)
                {
                    m_TeamId = value;
                    OnTeamIdChange();
                }
            }
        }

        private int m_ModelVisualID = -1;
        public virtual int ModelVisualID
        {
            get { return m_ModelVisualID; }
            set { m_ModelVisualID = value; }
        }

        /// <summary>
        /// The model ReloadCharModel loads; a subclass may override it to show a model other than
        /// ModelID.
        /// </summary>
        public virtual int ShowModelID
        {
            get { return ModelID; }
        }

        public int CurWeaponModelID = -1;
        public int CurHairModelID = -1;

        public virtual int ShowWeaponModelId
        {
            get { return CurWeaponModelID; }
        }

        protected List<AvatarColorInfo> m_AvatarColorInfos;
        public virtual List<AvatarColorInfo> AvatarColorInfos
        {
            get { return m_AvatarColorInfos; }
            set { m_AvatarColorInfos = value; }
        }

        private int m_PkModle;
        public virtual int PkModle
        {
            get { return m_PkModle; }
            set { m_PkModle = value; }
        }

        private int m_StealthLev;
        /// <summary>
        /// A change re-runs visibility through OptStealthLevChange; Init writes the field directly,
        /// so no visibility check happens on creation.
        /// </summary>
        public virtual int StealthLev
        {
            get { return m_StealthLev; }
            set
            {
                if (m_StealthLev != value)
                {
                    m_StealthLev = value;
                    OptStealthLevChange();
                }
            }
        }

        private int m_ShowStarSoulId = -1;
        public virtual int ShowStarSoulId
        {
            get { return m_ShowStarSoulId; }
            set { m_ShowStarSoulId = value; }
        }

        private List<int> m_ShowMaiDianStarSoulId = new List<int>();
        public virtual List<int> ShowMaiDianStarSoulId
        {
            get { return m_ShowMaiDianStarSoulId; }
            set { m_ShowMaiDianStarSoulId = value; }
        }

        private long m_ShowWarPetId = -1;
        public virtual long ShowWarPetId
        {
            get { return m_ShowWarPetId; }
            set { m_ShowWarPetId = value; }
        }

        private int m_XingHunSelectId = -1;
        public virtual int XingHunSelectId
        {
            get { return m_XingHunSelectId; }
            set { m_XingHunSelectId = value; }
        }

        /// <summary>
        /// Public field behind a read-only property; Init sets it from the create message.
        /// </summary>
        public bool m_bInTeamShipNotCanAttacked;
        public virtual bool InTeamShipNotCanAttacked
        {
            get { return m_bInTeamShipNotCanAttacked; }
        }

        private ECombatState m_CombatState = ECombatState.EState_Normal;
        public ECombatState CombatState
        {
            get { return m_CombatState; }
            set { m_CombatState = value; }
        }

        /// <summary>
        /// Starts at -1 and nothing in this class changes it.
        /// </summary>
        public int CurUseSkillId = -1;

        protected global::Games.SkillModle.SkillCore m_SkillCore;
        public global::Games.SkillModle.SkillCore SkillCore
        {
            get { return m_SkillCore; }
        }
        public bool m_IsStun;
        public bool m_IsFrozen;
        public bool IsImprisoned;
        public bool IsCombatLimit;
        public bool IsLightState;
        public bool IsEnteringBlood;
        public bool HasSelected;
        /// <summary>The server marks this character as an enemy of the main player.</summary>
        public bool IsEnemyUser;
        public float DisToPlayer;
        /// <summary>
        /// Head height from Tab_CharModel.HeadInfoHeight, set in Init; ShowDamageBoard raises the
        /// numbers by 2 plus this value.
        /// </summary>
        public float DeltaHeight;

        protected int m_nBloodAwakenId = -1;
        public int BloodAwakenId
        {
            get { return m_nBloodAwakenId; }
        }

        /// <summary>The server time (ms) until which the object plays its birth; 0 when born.</summary>
        protected long m_BornEndTime;
        #endregion

        #region bind
        /// <summary>
        /// Starts at -1, and OnUnBindOpt sets it back to -1; Init takes it from the create message.
        /// </summary>
        private int m_BindParent = -1;
        public int BindParent
        {
            get { return m_BindParent; }
            set { m_BindParent = value; }
        }

        protected bool m_bIsInBind;
        public bool IsInBind
        {
            get { return m_bIsInBind; }
        }

        /// <summary>
        /// Server ids of the bound children; UnBindChildren skips negative entries, and Init
        /// refills the list from the create message.
        /// </summary>
        protected List<int> m_BindChildren = new List<int>();
        protected EObjBindType m_BindType;

        /// <summary>Lets every bound child (riders) go, standing where this player stands.</summary>
        public void UnBindChildren()
        {
            // A child not found in the scene is still dropped when the list is cleared after the
            // loop.
            for (int i = 0; i < m_BindChildren.Count; i++)
            {
                int childId = m_BindChildren[i];
                if (childId < 0)
                {
                    continue;
                }
                Obj_Character child = Singleton<ObjManager>.Instance.FindObjCharacterInScene(childId);
                if (child != null)
                {
                    // Each child is released at this object's current position, which OnUnBindOpt
                    // puts on the terrain.
                    child.OnUnBindOpt(Position);
                }
            }
            // Cleared even when children were missing, so a second call finds nothing to release.
            m_BindChildren.Clear();
        }

        /// <summary>Leaves the bind (parent and children) where the object stands.</summary>
        public void ClearBind()
        {
            UnBindChildren();
            // With the flag off and a BindParent of 0 or below, the object counts as unbound and
            // keeps its place.
            if (m_bIsInBind || BindParent > 0)
            {
                OnUnBindOpt(Position);
            }
        }

        /// <summary>Called when the object leaves its bind parent and stands at parentPos again.</summary>
        public virtual void OnUnBindOpt(Vector3 parentPos)
        {
            m_bIsInBind = false;
            BindParent = -1;
            // The parent's position is projected onto the terrain so the object does not float or
            // sink after leaving a rider's seat.
            Position = ActiveScene.GetTerrainPosition(parentPos);
            // The agent is enabled here whether or not it was off before the bind.
            if (NavAgent != null)
            {
                NavAgent.enabled = true;
            }
        }
        #endregion

        #region children shown with the character
        public Obj_Mount MountObj;
        public Obj_StarSoul m_StarSoulObj;
        public Obj_StarSoul StarSoulObj
        {
            get { return m_StarSoulObj; }
        }

        public Obj_WarPet m_WarPetObj;
        public Obj_WarPet WarPetObj
        {
            get { return m_WarPetObj; }
        }

        public Obj_MaiDianStarSoul MaiDianStarSoulObj;
        public Obj_MaiDianStarSoul MaiDianStarSoulObj2;
        /// <summary>The NPC a mission has following this character.</summary>
        public Obj_Follower NpcMissionObj;
        #endregion

        #region init
        /// <summary>Takes the object's state from the data of its create message.</summary>
        public virtual bool Init(Obj_Init_Data initData)
        {
            // Fails before touching any state, so a call without data or GameObject leaves the
            // object as it was.
            if (initData == null || gameObject == null)
            {
                return false;
            }
            // Must come before Position and Rotation, whose setters do nothing while the transform
            // is null.
            m_ObjTransform = gameObject.transform;
            ServerID = initData.m_ServerID;
            GUID = initData.m_Guid;
            // Server coordinates are snapped to the terrain height, so the y from the message only
            // matters to that lookup.
            Position = ActiveScene.GetTerrainPosition(new Vector3(initData.m_fX, initData.m_fY, initData.m_fZ));
            Rotation = Utils.DirServerToClient(initData.m_fDir);

            if (BaseAttr != null)
            {
                BaseAttr.RoleName = initData.m_StrName ?? "";
                BaseAttr.Level = initData.m_nLevel;
                BaseAttr.Force = initData.m_Force;
                BaseAttr.RoleBaseID = initData.m_RoleBaseID;
                BaseAttr.MoveSpeed = initData.m_MoveSpeed;
                BaseAttr.HpMax = initData.m_nHpMax;
                BaseAttr.CurHp = initData.m_nCurHp;
                // OldHp starts equal to CurHp, so the first HP update compares against the created
                // value.
                BaseAttr.OldHp = initData.m_nCurHp;
                BaseAttr.PkValue = initData.m_nPkValue;
                BaseAttr.ChangeJobLevel = initData.m_ChangeJobLevel;
                BaseAttr.ServerName = initData.m_ServerName ?? "";
                BaseAttr.IsInOtherWorld = initData.IsInOtherWorld;
                BaseAttr.WingId = initData.m_wingId;
            }
            ModelID = initData.m_CharModelID;
            Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(ModelID);
            // 0 when ModelID has no table row, so damage numbers then sit 2 units above the
            // object.
            DeltaHeight = charModel != null ? charModel.HeadInfoHeight : 0f;
            m_ModelVisualID = initData.m_ModelVisualID;
            CurWeaponModelID = initData.m_WeaponModelID;
            CurHairModelID = initData.m_HairModelID;
            // These fields are written directly, bypassing the setters, so no stealth visibility
            // or team name-board hook runs during creation.
            m_StealthLev = initData.m_StealthLev;
            m_PkModle = initData.m_PkModel;
            m_MountID = initData.m_MountID;
            m_BianShenId = initData.m_BianShenId;
            m_TeamId = initData.m_nTeamId;
            m_TeamShipId = initData.m_nTeamShipId;
            m_bInTeamShipNotCanAttacked = initData.m_bInTeamShipNotCanAttaked;
            m_CombatState = initData.CombatState;
            m_BornEndTime = initData.m_fBornEndTime;
            m_bIsLingGangValueCD = initData.m_bIsLingGangValueCD;
            m_BindType = initData.m_BindType;
            BindParent = initData.m_BindParent;
            // Cleared before filling so an object given a second Init keeps none of its earlier
            // children.
            m_BindChildren.Clear();
            if (initData.m_BindChildren != null)
            {
                m_BindChildren.AddRange(initData.m_BindChildren);
            }
            if (initData.m_AvatarColorList != null)
            {
                // Copied, so later changes to the message's list do not reach this object; without
                // a list the earlier value stays.
                m_AvatarColorInfos = new List<AvatarColorInfo>(initData.m_AvatarColorList);
            }

            // Only an agent already on the GameObject is taken here; InitNavAgent is the call that
            // adds one when missing.
            m_NavAgent = gameObject.GetComponent<NavMeshAgent>();
            InitEffect();
            // Reuses the animation logic of an earlier Init. While the "Model" child is absent,
            // the state is bound to the object itself until OnModelLoaded binds it to the model.
            if (AnimLogic == null)
            {
                AnimLogic = CheckAndAddComp<AnimationLogic>(this);
            }
            if (AnimLogic != null)
            {
                GameObject model = ModelNode;
                AnimLogic.InitState(model != null ? model : gameObject, this, false);
            }
            if (initData.EffectList != null)
            {
                for (int i = 0; i < initData.EffectList.Count; i++)
                {
                    PlayEffect(initData.EffectList[i]);
                }
            }

            // Reset first so the branch below starts from a living object.
            m_bIsDie = false;
            if (initData.m_IsDie)
            {
                SetDie(true);
                SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_CORPSE);
            }
            else
            {
                // m_CurObjAnimState starts as STATE_NONE, so on a first Init this call is not
                // skipped as a repeat.
                SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
            }
            if (initData.m_bIsMoving)
            {
                // Comes after the death handling: MoveTo ignores dead objects, so a corpse with
                // the moving flag stays put.
                MoveTo(initData.m_TargetMovePos);
            }
            // Requested last, so OnModelLoaded can replay the state chosen above on the loaded
            // model.
            ReloadCharModel();
            return true;
        }

        /// <summary>Loads the character's model (the Tab_CharModel row of ShowModelID) under the object.</summary>
        public void ReloadCharModel()
        {
            Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(ShowModelID);
            if (charModel == null || gameObject == null)
            {
                return;
            }
            // This object travels as param1 and the callback is static, so OnCharModelLoaded must
            // find its owner from that parameter.
            ObjManager.ReloadModel(gameObject, charModel.ResPath, this, true, charModel.Id, OnCharModelLoaded, null);
        }

        private static void OnCharModelLoaded(string modelName, GameObject resObj, object param1, object param2, object param3)
        {
            // The object may have lost its GameObject while the model loaded; the model is then
            // destroyed rather than left in the scene.
            Obj_Character character = param1 as Obj_Character;
            if (character == null || character.gameObject == null)
            {
                UnityEngine.Object.Destroy(resObj);
                return;
            }
            character.OnModelLoaded(resObj);
        }

        /// <summary>The model arrived: animations and effects bind to it and the current state plays again.</summary>
        protected virtual void OnModelLoaded(GameObject model)
        {
            if (AnimLogic != null)
            {
                AnimLogic.InitState(model, this, false);
            }
            InitEffect();
            // Forced, because the state has not changed and would otherwise be skipped instead of
            // replayed on the new model.
            SetObjAnimState(m_CurObjAnimState, -1, true);
        }

        public bool IsBorning()
        {
            // Example: end 10000 and server time 9500 gives true; at 10000 it gives false, and an
            // end of 0 is never born.
            return m_BornEndTime > 0 && ServerTimeHelper.CurServerTime < m_BornEndTime;
        }
        #endregion

        #region life and death
        protected bool m_bIsDie;
        public bool IsDie()
        {
            return m_bIsDie;
        }

        public virtual void SetDie(bool bDie)
        {
            m_bIsDie = bDie;
        }

        /// <summary>
        /// Returns false on a second death so the death steps run once. StopMove runs while still
        /// alive and may set the normal state, which the death or corpse state set at the end then
        /// replaces.
        /// </summary>
        public virtual bool OnDie(bool bAttack, bool bCanPlayDeathAnim = true, float attackFlyRange = 0f, int attackFlyTime = 0)
        {
            if (IsDie())
            {
                return false;
            }
            StopMove();
            SetDie(true);
            if (BaseAttr != null)
            {
                BaseAttr.CurHp = 0;
            }
            // Without a death animation the object goes straight to the corpse state.
            SetObjAnimState(bCanPlayDeathAnim ? GameDefine_Globe.OBJ_ANIMSTATE.STATE_DEATH : GameDefine_Globe.OBJ_ANIMSTATE.STATE_CORPSE);
            return true;
        }

        public virtual bool OnCorpse()
        {
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_CORPSE);
            return true;
        }

        /// <summary>
        /// Only clears the death flag and returns to the normal state; HP is left as it was, which
        /// OnDie set to 0.
        /// </summary>
        public virtual bool OnRelife()
        {
            SetDie(false);
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
            return true;
        }

        public virtual void OnEnterCombat(Obj_Character Target)
        {
            // Skipped while IsMoveToNoFaceTo is set, so a character moving with fixed facing keeps
            // it in combat too.
            if (Target != null && !IsMoveToNoFaceTo)
            {
                FaceTo(Target.Position);
            }
        }

        public virtual bool CanActiveModel()
        {
            return true;
        }

        public virtual bool CanActiveEffect()
        {
            return true;
        }
        #endregion

        #region move
        private NavMeshAgent m_NavAgent;
        public NavMeshAgent NavAgent
        {
            get { return m_NavAgent; }
            set { m_NavAgent = value; }
        }

        private bool m_bIsMoving;
        public bool IsMoving
        {
            get { return m_bIsMoving; }
        }

        private Vector3 m_VecTargetPos = Vector3.zero;
        public Vector3 VecTargetPos
        {
            get { return m_VecTargetPos; }
            set { m_VecTargetPos = value; }
        }

        private float m_StopRange;
        public float StopRange
        {
            get { return m_StopRange; }
            set { m_StopRange = value; }
        }

        private GameObject m_MoveTarget;
        public GameObject MoveTarget
        {
            get { return m_MoveTarget; }
            set
            {
                m_MoveTarget = value;
                m_moveTargetTrans = value != null ? value.transform : null;
            }
        }

        public Transform m_moveTargetTrans;

        /// <summary>When set, a move does not turn the object towards where it goes.</summary>
        public bool IsMoveToNoFaceTo;

        /// <summary>Speed used when the attributes give none (units a second).</summary>
        private const float DEFAULT_MOVE_SPEED = 5f;

        /// <summary>
        /// The agent gets MoveSpeed, not fSpeed, so a speed of 0 or less hands the agent the
        /// default of 5.
        /// </summary>
        public void OnMoveSpeedChange(float fSpeed)
        {
            if (BaseAttr != null)
            {
                BaseAttr.MoveSpeed = fSpeed;
            }
            if (m_NavAgent != null)
            {
                m_NavAgent.speed = MoveSpeed;
            }
        }

        /// <summary>Takes (or adds) the object's NavMeshAgent, at the object's speed.</summary>
        public void InitNavAgent()
        {
            if (gameObject == null)
            {
                return;
            }
            // Adds an agent only when none exists, so repeated calls keep a single agent.
            m_NavAgent = gameObject.GetComponent<NavMeshAgent>();
            if (m_NavAgent == null)
            {
                m_NavAgent = gameObject.AddComponent<NavMeshAgent>();
            }
            m_NavAgent.speed = MoveSpeed;
        }

        /// <summary>The running scene's entry point, on the ground.</summary>
        public Vector3 DefaultPosition()
        {
            // Falls back to the current position when the running scene has no table row;
            // otherwise the entry's y comes from the terrain.
            Tab_SceneClass scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
            if (scene == null)
            {
                return Position;
            }
            return ActiveScene.GetTerrainPosition(new Vector3(scene.Entry_x, 0f, scene.Entry_z));
        }

        /// <summary>
        /// Example: BaseAttr speed 7 gives 7; 0, a negative value or no BaseAttr gives 5.
        /// </summary>
        public float MoveSpeed
        {
            get
            {
                if (BaseAttr != null && BaseAttr.MoveSpeed > 0)
                {
                    return BaseAttr.MoveSpeed;
                }
                return DEFAULT_MOVE_SPEED;
            }
        }

        /// <summary>Walks straight to targetPos (on the terrain), stopping stopRange short of it.</summary>
        public virtual void MoveTo(Vector3 targetPos, GameObject target = null, float stopRange = 0f)
        {
            // Dead objects and objects without a transform ignore the order and keep their current
            // state.
            if (IsDie() || m_ObjTransform == null)
            {
                return;
            }
            // A null target keeps the earlier MoveTarget rather than clearing it.
            if (target != null)
            {
                MoveTarget = target;
            }
            m_VecTargetPos = targetPos;
            m_StopRange = stopRange;
            m_bIsMoving = true;
            // With an active agent the destination is also handed to it, at the same speed and
            // stop distance; StepMove moves the transform whenever the moving flag is set.
            if (m_NavAgent != null && m_NavAgent.isActiveAndEnabled)
            {
                m_NavAgent.speed = MoveSpeed;
                m_NavAgent.stoppingDistance = stopRange;
                m_NavAgent.SetDestination(targetPos);
            }
            if (!IsMoveToNoFaceTo)
            {
                FaceTo(targetPos);
            }
            // Not forced, so another MoveTo during a walk keeps the walk state instead of
            // restarting it.
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_WALK);
        }

        /// <summary>
        /// Returns at once when not moving, so OnMoveOver fires once per move.
        /// </summary>
        public virtual void StopMove(bool bInterrupt = true)
        {
            if (!m_bIsMoving)
            {
                return;
            }
            m_bIsMoving = false;
            if (m_NavAgent != null && m_NavAgent.isActiveAndEnabled)
            {
                m_NavAgent.ResetPath();
            }
            if (!IsDie())
            {
                // A dead object keeps its death or corpse state.
                SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
            }
            OnMoveOver();
        }

        /// <summary>In the light (dash) state the object jumps straight to the target point.</summary>
        public void BeginTeleMoveInLight(Vector3 targetPos)
        {
            // StopMove comes after the jump, so OnMoveOver sees the new position.
            Position = ActiveScene.GetTerrainPosition(targetPos);
            StopMove();
        }

        protected virtual void OnMoveOver()
        {
        }

        /// <summary>Steps the object along its move; the subclasses add their checks.</summary>
        protected virtual void UpdateTargetMove()
        {
        }

        /// <summary>
        /// Example: speed 5 and deltaTime 0.02 give a step of 0.1. At distance 3 the object moves
        /// 0.1 along the flat direction. With stopRange 0 and distance 0.08, the distance is within
        /// the step, so it snaps onto the target and stops.
        /// </summary>
        private void StepMove()
        {
            if (!m_bIsMoving || m_ObjTransform == null)
            {
                return;
            }
            Vector3 pos = m_ObjTransform.position;
            // Height is ignored when measuring; the terrain supplies y for each new position.
            Vector3 flat = new Vector3(m_VecTargetPos.x - pos.x, 0f, m_VecTargetPos.z - pos.z);
            float dist = flat.magnitude;
            float step = MoveSpeed * Time.deltaTime;
            // Arrival is any of three cases: inside the stop range, within one step, or within
            // 0.01.
            if (dist <= m_StopRange || dist <= step || dist <= 0.01f)
            {
                if (dist > m_StopRange)
                {
                    // Example: stopRange 0.05 and distance 0.08 put the object 0.05 short of the
                    // target along the line it came.
                    Vector3 end = m_VecTargetPos - flat.normalized * m_StopRange;
                    m_ObjTransform.position = ActiveScene.GetTerrainPosition(end);
                }
                StopMove(false);
                return;
            }
            // flat / dist is the unit direction; dist is above 0.01 here, so the division is never
            // by zero.
            Vector3 next = pos + flat / dist * step;
            m_ObjTransform.position = ActiveScene.GetTerrainPosition(next);
        }

        public void FaceTo(Vector3 pos)
        {
            if (m_ObjTransform == null)
            {
                return;
            }
            Vector3 dir = pos - m_ObjTransform.position;
            dir.y = 0f;
            // Targets almost straight above or on the object are ignored, since a zero vector
            // gives Quaternion.LookRotation no direction.
            if (dir.sqrMagnitude < 0.0001f)
            {
                return;
            }
            m_ObjTransform.rotation = Quaternion.LookRotation(dir);
        }

        public void FaceToAngle(Vector3 eulerAngles)
        {
            if (m_ObjTransform != null)
            {
                m_ObjTransform.eulerAngles = eulerAngles;
            }
        }

        /// <summary>Steps the current move; subclasses that check their move call UpdateTargetMove.</summary>
        protected override void Update()
        {
            // The move steps first, then due damage boards show at the new position.
            StepMove();
            if (m_DelayedDamageBoards.Count > 0)
            {
                UpdateDelayedDamageBoards();
            }
        }
        #endregion

        #region animation
        private AnimationLogic m_AnimLogic;
        public AnimationLogic AnimLogic
        {
            get { return m_AnimLogic; }
            set { m_AnimLogic = value; }
        }

        /// <summary>
        /// STATE_NONE at first, so the first SetObjAnimState call always records and plays its
        /// state.
        /// </summary>
        private GameDefine_Globe.OBJ_ANIMSTATE m_CurObjAnimState = GameDefine_Globe.OBJ_ANIMSTATE.STATE_NONE;
        public GameDefine_Globe.OBJ_ANIMSTATE CurObjAnimState
        {
            get { return m_CurObjAnimState; }
        }

        /// <summary>
        /// Enters an animation state; STATE_OTHER plays nAnimId, the other states play the
        /// object's own animation for the state when it has one.
        /// </summary>
        /// <summary>Enters the state even when already in it (a hit plays again).</summary>
        public void ForceSetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE state)
        {
            SetObjAnimState(state, -1, true);
        }

        /// <summary>
        /// Same as ForceSetObjAnimState: always forced.
        /// </summary>
        public void SetAnimState(GameDefine_Globe.OBJ_ANIMSTATE state)
        {
            SetObjAnimState(state, -1, true);
        }

        /// <summary>Shown in the scene: active and not hidden by the scene's hide mask.</summary>
        public bool IsVisibleChar()
        {
            // Needs the GameObject active in the hierarchy as well as allowed by the hide mask.
            return gameObject != null && gameObject.activeInHierarchy && Singleton<ObjManager>.Instance.CanShowObj(this);
        }

        /// <summary>When the last recreation (idle fun) animation started and how long it lasts (seconds).</summary>
        protected float m_RecStartTime;
        protected float m_RecDuration;

        /// <summary>
        /// A repeat of the current state is skipped unless forced; STATE_OTHER is never skipped,
        /// since each pose brings its own animation. Example: a second MoveTo while walking is
        /// skipped, but a second PlayPose plays.
        /// </summary>
        public void SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE state, int nAnimId = -1, bool bForce = false)
        {
            if (!bForce && m_CurObjAnimState == state && state != GameDefine_Globe.OBJ_ANIMSTATE.STATE_OTHER)
            {
                return;
            }
            // The state is recorded even when nothing plays (no AnimationLogic, or no animation
            // id).
            m_CurObjAnimState = state;
            if (nAnimId < 0)
            {
                // States GetStateAnimId does not map give -1, so only the state is recorded and no
                // animation starts.
                nAnimId = GetStateAnimId(state);
            }
            if (m_AnimLogic != null && nAnimId >= 0)
            {
                m_AnimLogic.Play(nAnimId);
            }
        }

        /// <summary>The animation a state plays when it is given none (-1: keep the current one).</summary>
        private int GetStateAnimId(GameDefine_Globe.OBJ_ANIMSTATE state)
        {
            switch (state)
            {
                case GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR:
                    // Depends on IsOnMount, which is why RideOrUnMount forces the normal state
                    // again after changing MountID.
                    return IsOnMount() ? (int)CharacterDefine.CharacterAnimId.RIDE_STAND : (int)CharacterDefine.CharacterAnimId.IDLE;
                case GameDefine_Globe.OBJ_ANIMSTATE.STATE_FLY_TOCLOUD:
                    return (int)CharacterDefine.CharacterAnimId.Fly_ToCloud;
                default:
                    return -1;
            }
        }

        public virtual void OnAnimationFinish(int animationID)
        {
            // Only the one-shot states return on their own: to walk while moving, else to normal.
            // The finished animation id is not checked.
            if (m_CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_OTHER || m_CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_HIT)
            {
                SetObjAnimState(IsMoving ? GameDefine_Globe.OBJ_ANIMSTATE.STATE_WALK : GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
            }
        }

        public virtual void PlayPose(Tab_PoseBase vPoseBase)
        {
            if (vPoseBase == null)
            {
                return;
            }
            // Forced STATE_OTHER with the pose's animation, so the same pose can replay at once.
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_OTHER, vPoseBase.AnimationID, true);
        }

        protected virtual bool CanPlayRecreationAnimation()
        {
            // Example: started at 10 with duration 3 allows a new one only after Time.time passes
            // 13, and only while idle in the normal state.
            return !IsDie() && !IsMoving && m_CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR
                && m_RecStartTime + m_RecDuration < Time.time;
        }

        public virtual void PlayJumpAnim()
        {
            OnPlayJumpAnima();
        }

        protected virtual bool OnPlayJumpAnima()
        {
            // A dead object does not jump; otherwise the jump is forced, so it replays even
            // mid-jump.
            if (IsDie())
            {
                return false;
            }
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.State_Jump, -1, true);
            return true;
        }

        public virtual void OnBloodAwaken(int nBloodAwakenId)
        {
            m_nBloodAwakenId = nBloodAwakenId;
            // A negative id ends the awakening and clears IsEnteringBlood.
            IsEnteringBlood = nBloodAwakenId >= 0;
            UpdateBloodAwakeState();
        }

        public void UpdateBloodAwakeState()
        {
            if (m_nBloodAwakenId >= 0)
            {
                // Forced on every call, so each new awakening id replays the state.
                SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE, -1, true);
            }
            else if (m_CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE)
            {
                // Leaves to normal only from the awaken state, so a state entered meanwhile, such
                // as death, is not overwritten.
                SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR, -1, true);
            }
        }
        #endregion

        #region shadow
        /// <summary>Effect id of the shadow under a character.</summary>
        protected const int SHADOW_EFFECT_ID = 300;

        public virtual void PlayShadowEffect()
        {
            PlayEffect(SHADOW_EFFECT_ID);
        }

        public void StopShadowEffect()
        {
            StopEffect(SHADOW_EFFECT_ID);
        }

        public virtual void UpdateShoadowEffect()
        {
            // The shadow follows the same hide mask as the object, so it is hidden with it.
            if (Singleton<ObjManager>.Instance.CanShowObj(this))
            {
                PlayShadowEffect();
            }
            else
            {
                StopShadowEffect();
            }
        }
        #endregion

        #region mount
        public virtual bool IsOnMount()
        {
            // Both 0 and the -1 that UnMount sets count as not mounted.
            return MountID > 0;
        }

        public virtual void RideOrUnMount(int nMountID)
        {
            MountID = nMountID;
            // Forced so the normal state replays with the stand animation that fits the new mount.
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR, -1, true);
        }

        public void UnMount()
        {
            if (IsOnMount())
            {
                // Skipped when already unmounted, so no needless state replay.
                RideOrUnMount(-1);
            }
        }
        #endregion

        #region boards
        private GameObject m_HeadInfoBoard;
        public GameObject HeadInfoBoard
        {
            get { return m_HeadInfoBoard; }
            set { m_HeadInfoBoard = value; }
        }

        private Color m_NameBoardColor = Color.white;
        public Color NameBoardColor
        {
            get { return m_NameBoardColor; }
        }

        public virtual Color GetNameBoardColor()
        {
            return Color.white;
        }

        public virtual bool IsShowNameBoard()
        {
            return CanShowNameBoard();
        }

        public virtual bool IsShowTitle()
        {
            return IsShowNameBoard();
        }

        /// <summary>
        /// The scene-wide NameBoard hide mask overrides every object; subclasses build their own
        /// rules on top.
        /// </summary>
        protected bool CanShowNameBoard()
        {
            return !Singleton<ObjManager>.Instance.GetHideMask(GameDefine_Globe.HideMask.NameBoard);
        }

        /// <summary>
        /// Loads the object's name board, its head info prefab, from the scene's name board pool;
        /// the prefab has no UIInfo row (-1), so the pool loads it by name.
        /// </summary>
        public void InitNameBoard()
        {
            // Passing -1 makes the pool load the prefab named by HeadInfoName, so a subclass picks
            // its own board by overriding that name.
            ResourceManager.LoadHeadInfoPrefab(-1, gameObject, HeadInfoName, OnLoadNameBoard);
        }

        /// <summary>The head info prefab that is the object's name board.</summary>
        protected virtual string HeadInfoName
        {
            get { return "HeadInfo"; }
        }

        private void OnLoadNameBoard(GameObject objNameBoard)
        {
            // A board already exists, so a second load result is unloaded to avoid two boards on
            // one object.
            if (m_HeadInfoBoard)
            {
                ResourceManager.UnLoadHeadInfoPrefab(objNameBoard);
                return;
            }
            // OnNameBoardLoaded fills the board before ResetNameBoard decides whether it is shown.
            m_HeadInfoBoard = objNameBoard;
            OnNameBoardLoaded();
            ResetNameBoard();
        }

        /// <summary>The name board has loaded: the object puts its head info on it.</summary>
        protected virtual void OnNameBoardLoaded()
        {
        }

        public void ResetNameBoard()
        {
            // Overwrites the colour, so a red name set by SetRedNameBoard returns to the normal
            // colour here.
            m_NameBoardColor = GetNameBoardColor();
            if (m_HeadInfoBoard != null)
            {
                m_HeadInfoBoard.SetActive(IsShowNameBoard());
            }
        }

        public void ShowNameBoard()
        {
            if (m_HeadInfoBoard == null)
            {
                // Without a board this starts a load, and the board shows only if IsShowNameBoard
                // allows it once loaded.
                InitNameBoard();
            }
            else
            {
                m_HeadInfoBoard.SetActive(true);
            }
        }

        public void CloseNameBoard(bool bDestroy = true)
        {
            if (m_HeadInfoBoard == null)
            {
                return;
            }
            if (bDestroy)
            {
                // After a destroy, the next ShowNameBoard loads a new board; hiding keeps it for
                // reuse.
                UnityEngine.Object.Destroy(m_HeadInfoBoard);
                m_HeadInfoBoard = null;
            }
            else
            {
                m_HeadInfoBoard.SetActive(false);
            }
        }

        public void SetNormalNameBoard()
        {
            m_NameBoardColor = GetNameBoardColor();
        }

        public void SetRedNameBoard()
        {
            // Stays red until ResetNameBoard or SetNormalNameBoard runs.
            m_NameBoardColor = Color.red;
        }

        public virtual void SetHeadZhanLingIcon(bool bShow)
        {
        }

        /// <summary>Shows a damage/heal number over the object through the scene's damage boards.</summary>
        public void ShowDamageBoard(GameDefine_Globe.DAMAGEBOARD_TYPE eType, long nValue, string strName = "", int nParam = 0, int senderId = -1, int skillId = -1)
        {
            ActiveScene scene = GameManager.gameManager.ActiveScene;
            // Without a scene, damage board manager or transform, the number is dropped, not
            // queued.
            if (scene == null || scene.DamageBoardManager == null || m_ObjTransform == null)
            {
                return;
            }
            // Example: name "Crit" and value 120 give "Crit 120"; an empty name gives "120".
            string text = string.IsNullOrEmpty(strName) ? nValue.ToString() : strName + " " + nValue;
            // Example: DeltaHeight 1.5 puts the number 3.5 units above the object; the last
            // argument is true only for the main player.
            scene.DamageBoardManager.ShowDamageBoard((int)eType, text, m_ObjTransform.position + Vector3.up * (2f + DeltaHeight), m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER);
        }

        private class DelayedDamageBoard
        {
            public GameDefine_Globe.DAMAGEBOARD_TYPE Type;
            public long Value;
            public float ShowTime;
            public int SenderId;
            public int SkillId;
        }

        /// <summary>
        /// Drained by Update, which checks it only while it has entries.
        /// </summary>
        private readonly List<DelayedDamageBoard> m_DelayedDamageBoards = new List<DelayedDamageBoard>();

        /// <summary>One hit of a multi-hit damage, shown fDelay seconds from now (nIndex is the hit's number).</summary>
        public void ShowDamageBoardDelay(GameDefine_Globe.DAMAGEBOARD_TYPE eType, long nValue, float fDelay, int nIndex, int senderId, int skillId)
        {
            DelayedDamageBoard board = new DelayedDamageBoard();
            board.Type = eType;
            board.Value = nValue;
            // Example: delay 0.3 at Time.time 10 shows on the first Update at or after 10.3.
            board.ShowTime = Time.time + fDelay;
            board.SenderId = senderId;
            board.SkillId = skillId;
            m_DelayedDamageBoards.Add(board);
        }

        private void UpdateDelayedDamageBoards()
        {
            // Walks backwards so RemoveAt does not skip entries; boards due in the same frame show
            // from last added to first.
            for (int i = m_DelayedDamageBoards.Count - 1; i >= 0; i--)
            {
                DelayedDamageBoard board = m_DelayedDamageBoards[i];
                if (Time.time >= board.ShowTime)
                {
                    // Removed before showing, so each board appears once.
                    m_DelayedDamageBoards.RemoveAt(i);
                    ShowDamageBoard(board.Type, board.Value, "", 0, board.SenderId, board.SkillId);
                }
            }
        }
        #endregion

        #region attribute change hooks
        public virtual void OptHPChange()
        {
        }

        public virtual void OptMPChange()
        {
        }

        public virtual void OptXPChange()
        {
        }

        protected virtual void OnVipCostChange()
        {
        }

        public virtual void OptLevelChange()
        {
        }

        public virtual void OptHeadPicChange()
        {
        }

        public virtual void OptNameChange()
        {
            // A new name refreshes the board's colour and visibility; the force and PK hooks below
            // do the same.
            ResetNameBoard();
        }

        public virtual void OnExpChange()
        {
        }

        public virtual void OptForceChange()
        {
            ResetNameBoard();
        }

        public virtual void OptChangPKModle()
        {
            ResetNameBoard();
        }

        public void OptStealthLevChange()
        {
            // Only an object with a GameObject is checked again against the hide mask.
            if (gameObject != null)
            {
                ResetVisibal();
            }
        }

        public void OnTeamIdChange()
        {
            ResetNameBoard();
        }

        private bool m_bIsLingGangValueCD;
        public bool IsLingGangValueCD
        {
            get { return m_bIsLingGangValueCD; }
        }

        /// <summary>The ling gang value is cooling down (from the create message and its updates).</summary>
        public virtual void SetLingGangValueCDState(bool bState)
        {
            // Stores the flag only; nothing in this class reacts to it.
            m_bIsLingGangValueCD = bState;
        }
        #endregion
    }
}
