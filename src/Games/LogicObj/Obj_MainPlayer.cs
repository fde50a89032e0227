/*
 * Main-player logic: character attributes stored in the global player data pool, choice of the
 * model and weapon ids to show, and checks on whether the player may move or cast. Most property
 * overrides read and write GameManager.gameManager.PlayerDataPool or the team manager rather than
 * fields on this object, so other systems and this object share one copy of that state. The model
 * and weapon getters walk fixed priority chains over table lookups and fall back to occupation
 * defaults. Movement and skill checks read m_SkillCore and the status flags in a set order, and
 * each returns false at the first blocking state. Casting goes through UseSkillOpt: it resolves a
 * combo follow-up, picks a target with SelectTargetObj, stores CurUseSkillId and then calls
 * OnEnterCombat.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        public bool m_IsChangeScene = false;
        public bool bLoadModelOver = false;
        public bool      IsSkillProgressing = false;
        /// <summary>
        /// Read by IsCanMoveByJoyStick. For 0.2 seconds after this time, joystick movement is
        /// blocked only while a basic attack is in progress.
        /// </summary>
        public float LastPressSkillBtnTime { get; set; }
        private int m_lastLevel = -1;
        /// <summary>
        /// When true, IsCanOperate_Move and IsCanOperate_MoveOfStopCurrentSkill refuse movement.
        /// </summary>
        public bool IsRoots;
        /// <summary>
        /// In CheckBeforUseSkill, silence blocks a skill only if its base class lacks the Attack
        /// bit and its Forced value is 0.
        /// </summary>
        public bool IsSilence;
        /// <summary>
        /// Seal is checked only when the silence check did not return. It blocks any skill that is
        /// neither forced nor a basic attack.
        /// </summary>
        public bool IsSeal;
        /// <summary>
        /// Time.time stamp used by IsCanOperate_Move. While it is positive and less than one second
        /// old, movement is refused. The first call after that window writes -1 here, so the lock
        /// ends.
        /// </summary>
        public float RequestSkill = 0;
        private float _lastSendSkillTime = 0;
        /// <summary>
        /// Compared in both movement checks: during an attack-class skill, movement stays blocked
        /// until 1.5 seconds after this time.
        /// </summary>
        private float m_fLastClickAttackBtTime = 0;
        public float FlyLandSpeedDownInEditor = 60;
        public float FlyLandSpeedForwardInEditor = 10;
        public float FlyStateSpeedInEditor = 100;
        public float FlyVerticalCoefInEditor = 0.6f;
        private int m_nSearchRange = 15;
        private int m_nHpPercentUseDrug = 50;
        private int m_nSkillUseDrug = 31;
        private long m_CurUseMountItemGuid = 0;
        private int m_nHpDragItemId = 102000001;
        private int m_nShopItemId_Hp = 40000001;
        private int m_nNextSkill = -1;
        private float m_BuyHpCDTime = 60.0f;
        public Vector3 m_AutoCombatStarPos = Vector3.zero;
        AudioListener m_AudioListener;
        private MyTimer m_HpDragTimer = new MyTimer();
        private PlayerData m_playDataTool;
        private Obj_Character m_selectTarget = null;
        /// <summary>
        /// Copies the death flag to GfxLogicBrige before the base class applies it, so both sides
        /// see the same value.
        /// </summary>
        public override void SetDie(bool bDie)
        {
            GfxLogicBrige.Instance.MainPlayerDie = bDie;

            base.SetDie(bDie);
        }
        /// <summary>
        /// Filled on first use by ShowShadow from a child transform named "Shadow", then reused.
        /// </summary>
        GameObject m_Shadow;
        private AnimCurvePlayer m_AnimCurvePlayer;
        private CameraAnimation m_CameraAnimation;
        private float m_fSecondUpdate = -1;
        public float ShowDialogInterval = -1;
        public bool m_AutoCombatRelive = false;
        private bool m_bStartPickCounter = false;
        private float m_fWaitMissAutoSearch = 0;
        private float m_fPickDropCheckTime = 0.0f; 
        private float m_fStartPickDropCheckTime = 0.0f;
        private float m_fNextSkillSetTime = 0.0f;
        private float m_fAutoLastTime = 0.0f;
        const float TIME_PICKDROP_INTERVAL = 0.5f;
        const float TIME_STARTPICKDROP_INTERVAL = 3.0f;
        public delegate void OnFindNoEnemy();
        private OnFindNoEnemy onFindNoEnemy;
        private List<Garrevex.WELTATROBossData> WorldBossAtentionData;
        /// <summary>
        /// The getter reads the pool field m_MenPai, while the setter assigns through the pool's
        /// MenPai member. The model lookups divide this value by 10 to get an index or offset.
        /// </summary>
        public override int MenPai 
        {
            get 
            {
                return GameManager.gameManager.PlayerDataPool.m_AttrData.m_MenPai;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_AttrData.MenPai = value;
            }
        }

        public override int Sex 
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_AttrData.m_Sex;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_AttrData.m_Sex = value;
            }
        }

        /// <summary>
        /// Returns the pool's m_MainPlayerBaseAttr, not the m_BaseAttr instance the constructor
        /// creates.
        /// </summary>
        public override BaseAttr BaseAttr
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr;
            }
            set
            {
                GameManager.gameManager.PlayerDataPool.m_MainPlayerBaseAttr = value;
            }
        }
        private RoleAttrData m_selfAttr;

        /// <summary>
        /// The setter passes the old and new targets to OnSelectTargetChange before storing the new
        /// one, so the field still holds the old target during that call.
        /// </summary>
        public Obj_Character SelectTarget
        {
            get { return m_selectTarget; }
            set 
            {
                OnSelectTargetChange(m_selectTarget, value);
                m_selectTarget = value;
            }
        }

        public override long GuildGuid 
        {
            get
            {
                return GameManager.gameManager.PlayerDataPool.m_GuildId;
            }
        }
        public override int MountID
        {
            get{ return GameManager.gameManager.PlayerDataPool.m_MountId; }
            set{ GameManager.gameManager.PlayerDataPool.m_MountId = value; }
        }

        public override int BianShenId
        {
            get { return GameManager.gameManager.PlayerDataPool.BianShenId; }
            set { GameManager.gameManager.PlayerDataPool.BianShenId = value; }
        }

        public override int TeamShipId
        {
            get { return GameManager.gameManager.m_TeamManager.m_nTeamShipId; }
            set { GameManager.gameManager.m_TeamManager.m_nTeamShipId = value; }
        }

        public override int ModelVisualID
        {
            get { return GameManager.gameManager.PlayerDataPool.m_ModelVisualID; }
            set { GameManager.gameManager.PlayerDataPool.m_ModelVisualID = value;}
        }

        /// <summary>
        /// Picks the body model by priority: blood-awaken form, then transformation vehicle, then
        /// equipped cloth skin, then ModelID. A step whose table row is missing falls through to
        /// the next step.
        /// </summary>
        public override int ShowModelID
        {
            get
            {
                Garrevex.Tab_BloodPossessed t_BloodPossessed;
                Garrevex.Tab_BloodPossessedModel t_BloodPossessedModel;

                // The job model list is indexed by MenPai / 10 - 1. For example, MenPai 20 selects
                // element 1.
                if (this.m_nBloodAwakenId >= 0)
                {
                    t_BloodPossessed = Garrevex.DataInstance<Garrevex.Tab_BloodPossessed>.Instance.GetDataById(m_nBloodAwakenId);
                    if (t_BloodPossessed != null)
                    {
                        t_BloodPossessedModel = Garrevex.DataInstance<Garrevex.Tab_BloodPossessedModel>.Instance.GetDataById(t_BloodPossessed.JobModelIDList[(MenPai / 10) - 1]);
                        if (t_BloodPossessedModel != null)
                        {
                            return t_BloodPossessedModel.CharModelID;
                        }
                    }
                }

                // A BianShenId with no Tab_Vehicle row (such as -1) yields null here, so the chain
                // moves on.
                Garrevex.Tab_Vehicle t_Vehicle = Garrevex.DataInstance<Garrevex.Tab_Vehicle>.Instance.GetDataById(BianShenId);
                if (t_Vehicle != null)
                {
                    Garrevex.Tab_RoleBaseAttr baseAttrresult2 = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(t_Vehicle.RoleBaseId);
                    if (null != baseAttrresult2)
                    {
                        return baseAttrresult2.CharModelID;
                    }
                }

                if (GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId != -1)
                {
                    Garrevex.Tab_PlayerSkinBase clothTab = Garrevex.DataInstance<Garrevex.Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId);
                    if (clothTab != null)
                    {
                        return clothTab.ModelID;
                    }
                }

                // When ModelID is negative, it is filled from the occupation table and kept in
                // ModelID, so later reads skip this lookup. Sex 2 selects FemaleModel; any other
                // value selects DefaultModel.
                if (ModelID < 0)
                {
                    Garrevex.Tab_OccupationBase Base = Garrevex.DataInstance<Garrevex.Tab_OccupationBase>.Instance.GetDataById(MenPai);
                    if (Base != null)
                    {
                        if (Sex == 2)
                        {
                            ModelID = Base.FemaleModel;
                        }
                        else
                        {
                            ModelID = Base.DefaultModel;
                        }
                    }
                }
                return ModelID;
            }
        }

        /// <summary>
        /// Ignores equipment, skins and transformations and uses only occupation and sex.
        /// </summary>
        public int ShowDefaultModelID
        {
            get
            {
                Garrevex.Tab_OccupationBase Base = Garrevex.DataInstance<Garrevex.Tab_OccupationBase>.Instance.GetDataById(MenPai);
                if (Base != null)
                {
                    if (Sex == 2)
                    {
                        return Base.FemaleModel;
                    }
                    return Base.DefaultModel;
                }
                // Fallback when MenPai has no occupation row. For example, MenPai 30 gives 1100 +
                // 3 = 1103.
                return 1100 + MenPai/10;
            }
        }

        /// <summary>
        /// An equipped weapon skin wins and does not touch CurWeaponModelID. Otherwise the equipped
        /// weapon's ModelId is written into CurWeaponModelID.
        /// </summary>
        public override int ShowWeaponModelId
        {
            get
            {
                if (GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId != -1)
                {
                    Garrevex.Tab_PlayerSkinBase weaponTab = Garrevex.DataInstance<Garrevex.Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId);
                    if (weaponTab != null)
                    {
                        return weaponTab.ModelID;
                    }
                }

                // If no weapon is equipped, CurWeaponModelID keeps whatever an earlier call
                // stored. A previous non-negative value is returned again instead of the
                // occupation default.
                Games.Item.CItem WeaponItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)EquipCompont.Equip_Pos_Weapon);
                if (null != WeaponItem && null != WeaponItem.GetEquipAttrTab)
                {
                    CurWeaponModelID = WeaponItem.GetEquipAttrTab.ModelId;
                }

                // Only a negative cached id falls back to the occupation's DefaultWeapon. If that
                // row is missing too, the negative value is returned.
                if (CurWeaponModelID < 0)
                {
                    Garrevex.Tab_OccupationBase Base = Garrevex.DataInstance<Garrevex.Tab_OccupationBase>.Instance.GetDataById(MenPai);
                    if (Base != null)
                    {
                        CurWeaponModelID = Base.DefaultWeapon;
                    }
                }
                return CurWeaponModelID;
            }
        }

        /// <summary>
        /// Same chain as ShowWeaponModelId, but it returns -1 while transformed, and it shares the
        /// same CurWeaponModelID cache.
        /// </summary>
        public int ShowFakeWeaponModelId
        {
            get
            {
                if (BianShenId != -1)
                {
                    return -1;
                }
                if (GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId != -1)
                {
                    Garrevex.Tab_PlayerSkinBase weaponTab = Garrevex.DataInstance<Garrevex.Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId);
                    if (weaponTab != null)
                    {
                        return weaponTab.ModelID;
                    }
                }

                Games.Item.CItem WeaponItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)EquipCompont.Equip_Pos_Weapon);
                if (null != WeaponItem && null != WeaponItem.GetEquipAttrTab)
                {
                    CurWeaponModelID = WeaponItem.GetEquipAttrTab.ModelId;
                }

                if (CurWeaponModelID < 0)
                {
                    Garrevex.Tab_OccupationBase Base = Garrevex.DataInstance<Garrevex.Tab_OccupationBase>.Instance.GetDataById(MenPai);
                    if (Base != null)
                    {
                        CurWeaponModelID = Base.DefaultWeapon;
                    }
                }
                return CurWeaponModelID;
            }
        }

        /// <summary>
        /// Body model for the fake preview object. The chain is: knead-face preview model,
        /// transformation, cloth skin, equipped cloth item, then ModelID or the occupation default.
        /// </summary>
        public int ShowFakeObjModelId
        {
            get
            {
                // Only while the knead-face preview flag is set: maps ModelID through
                // Tab_CharModel.FakeObjId to a Tab_FakeObject row and returns its CharModelId.
                if (GameManager.gameManager.PlayerDataPool.KneadFaceData.m_ShowKneadFaceModel)
                {
                    Garrevex.Tab_CharModel CharModel = Garrevex.DataInstance<Garrevex.Tab_CharModel>.Instance.GetDataById(ModelID);
                    if (CharModel != null)
                    {
                        Garrevex.Tab_FakeObject FakeCharModel = Garrevex.DataInstance<Garrevex.Tab_FakeObject>.Instance.GetDataById(CharModel.FakeObjId);
                        if (FakeCharModel != null)
                        {
                            return FakeCharModel.CharModelId;
                        }
                    }
                }

                if (BianShenId != -1)
                {
                    Garrevex.Tab_Vehicle t_Vehicle = Garrevex.DataInstance<Garrevex.Tab_Vehicle>.Instance.GetDataById(BianShenId);
                    if (t_Vehicle != null)
                    {
                        Garrevex.Tab_RoleBaseAttr baseAttrresult = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(t_Vehicle.RoleBaseId);
                        if (null != baseAttrresult)
                        {
                            return baseAttrresult.CharModelID;
                        }
                    }
                }

                if (GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId != -1)
                {
                    Garrevex.Tab_PlayerSkinBase clothTab = Garrevex.DataInstance<Garrevex.Tab_PlayerSkinBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId);
                    if (clothTab != null)
                    {
                        return clothTab.ModelID;
                    }
                }

                // Unlike ShowModelID, the equipped cloth item's ModelId is consulted here when no
                // cloth skin applies.
                Games.Item.CItem ClothItem = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)EquipCompont.Equip_Pos_Cloth);
                if (null != ClothItem && null != ClothItem.GetEquipAttrTab)
                {
                    return ClothItem.GetEquipAttrTab.ModelId;
                }

                // Unlike ShowModelID, the occupation default is returned without being stored in
                // ModelID.
                if (ModelID < 0)
                {
                    Garrevex.Tab_OccupationBase Base = Garrevex.DataInstance<Garrevex.Tab_OccupationBase>.Instance.GetDataById(MenPai);
                    if (Base != null)
                    {
                        if (Sex == 2)
                        {
                            return Base.FemaleModel;
                        }
                        else
                        {
                            return Base.DefaultModel;
                        }
                    }
                }
                return ModelID;
            }

        }
        /// <summary>
        /// While FittingManager reports fitting in progress, readers get the fitting dye list. The
        /// setter still writes the stored list, so the stored colours stay unchanged during
        /// fitting.
        /// </summary>
        public override List<Garrevex.AvatarColorInfo> AvatarColorInfos
        {
            get 
            {
                if (FittingManager.Instance.IsFitting)
                {
                    return FittingManager.Instance.FittingDyeInfos;
                }
                return m_AvatarColorInfos;
            }

            set { m_AvatarColorInfos = value; }
        }

        /// <summary>
        /// Returns the stored colour list even while fitting, bypassing the override above.
        /// </summary>
        public List<Garrevex.AvatarColorInfo> RealAvatarColorInfos
        {
            get { return m_AvatarColorInfos; }
        }

        public TeamManager TeamManager
        {
            get { return GameManager.gameManager.TeamManager; }
        }

        public override int PkModle
        {
            get { return GameManager.gameManager.PlayerDataPool.m_nPkModle; }
            set { GameManager.gameManager.PlayerDataPool.m_nPkModle = value; }
        }

        public override int StealthLev
        {
            get { return GameManager.gameManager.PlayerDataPool.m_nStealthLev; }
            set { GameManager.gameManager.PlayerDataPool.m_nStealthLev = value; }
        }

        public bool IsCanPKLegal
        {
            get { return GameManager.gameManager.PlayerDataPool.m_bIsCanPKLegal; }
            set { GameManager.gameManager.PlayerDataPool.m_bIsCanPKLegal = value; }
        }

        public SkillModle.OwnSkillData[] OwnSkillInfo
        {
            get { return GameManager.gameManager.PlayerDataPool.m_OwnSkillInfo; }
            set { GameManager.gameManager.PlayerDataPool.m_OwnSkillInfo = value; }
        }

        public override int ShowStarSoulId
        {
            get { return GameManager.gameManager.PlayerDataPool.StarSoulData.SelectId; }
            set { GameManager.gameManager.PlayerDataPool.StarSoulData.SelectId = value; }
        }

        public override List<int> ShowMaiDianStarSoulId
        {
            get { return GameManager.gameManager.PlayerDataPool.MaiDianStarSoulData.SelectId; }
            set { GameManager.gameManager.PlayerDataPool.MaiDianStarSoulData.SelectId = value; }
        }

        public override long ShowWarPetId
        {
            get { return GameManager.gameManager.PlayerDataPool.WarPetData.SelectId; }
            set { GameManager.gameManager.PlayerDataPool.WarPetData.SelectId = value; }
        }

        public Item.AutoEquipItem AutoEquip
        {
            get { return GameManager.gameManager.PlayerDataPool.AutoEquip; }
        }
        
        public override int XingHunSelectId
        {
            get { return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId; }
            set { GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId = value; }
        }

        private float m_fLastCheckTargetMove = 0f;
        private float m_fLastCheckUseSkill = 0f;

        private Vector3 m_vNextPosition = Vector3.zero;
        private float m_fTestRadius = 2.0f;
        public float m_fTempManualTime = -1;
        private const float TIME_RELEASE_MANUAL = 8.0f;
        public int m_fTempManualClickCount;
        private float m_fTempManualClickReleaseTime = 0;
        private float m_fCheckPKDestacneTime = 0;
        private float m_fCheckGuildDestacneTime = 0;
        private float m_fPlaySoundTime = 0f;
        private bool m_isInGuildDinnerArea;
        private bool m_isLastTimeInGuildScene;
        private Transform m_GameManagerTrans;
        /// <summary>
        /// Sets the object type to main player. Most attributes used by the properties above live
        /// in the data pool, not in fields set here.
        /// </summary>
        public Obj_MainPlayer()
        {
            m_ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER;
            m_BaseAttr = new BaseAttr();
            m_AnimCurvePlayer = new AnimCurvePlayer();
            m_CameraAnimation = new CameraAnimation();
        }


        /// <summary>
        /// Returns true without reading initData and without calling the base Init.
        /// </summary>
        public override bool Init(Obj_Init_Data initData)
        {
            return true;
        }
        private ServerTimeHelper m_ServerTimeHelper = new ServerTimeHelper();
        private int m_nLastBossId = -1;
        private object m_ChangeSceneMsg = null;
        private bool m_isFirstTimeLogin = true;

        /// <summary>
        /// Waits three seconds and then ends; it yields nothing else.
        /// </summary>
        private System.Collections.IEnumerator GCAfterMainPlayerCreate()
        {
            yield return new WaitForSeconds(3.0f);
        }

        private float m_fTimeDelayOnItemChange = 0;
        private long m_lCharmItemGuid = 0;
        private float m_fUserAutoMatchStartTime;
        /// <summary>
        /// After the base class handles mounting, writes nMountID into the pool's m_MountId, which
        /// MountID also reads.
        /// </summary>
        public override void RideOrUnMount(int nMountID)
        {
            base.RideOrUnMount(nMountID);
            GameManager.gameManager.PlayerDataPool.m_MountId = nMountID;
        }

        /// <summary>
        /// When legal PK is allowed and a head board exists, it switches to the red style if
        /// PkValue is above 0, otherwise to the normal style. The returned colour comes from a
        /// fixed hex string in both cases.
        /// </summary>
        public override Color GetNameBoardColor()
        {
            if (IsCanPKLegal)
            {
                string strColorStr = "003300";
                if (m_playerHeadInfo != null)
                {
                    if (this.BaseAttr.PkValue > 0)
                    {
                        SetRedNameBoard();
                    }
                    else
                    {
                        SetNormalNameBoard();
                    }
                }

                return Utils.GetColorByString(strColorStr);
            }
            return base.GetNameBoardColor();
        }

        //是否显示头顶
        public override bool IsShowNameBoard()
        {
            // Delegates to the base CanShowNameBoard, not to the base IsShowNameBoard.
            return base.CanShowNameBoard();
        }

        /// <summary>
        /// Titles are hidden only when RunningScene is 1350; every other scene shows them.
        /// </summary>
        public override bool IsShowTitle()
        {
            if (GameManager.gameManager.RunningScene == 1350)
            {
                return false;
            }

            return true;
        }

        public bool IsCanMoveByJoyStick()
        {
            // For example, with LastPressSkillBtnTime 5.0: at 5.25, 5.05 > 5.0 returns true. At
            // 5.1, 4.9 is not greater, so the result depends on IsInPugong.
            if (Time.time - 0.2f > LastPressSkillBtnTime)
            {
                return true;
            }

            // Logged on each call made within the 0.2-second window, even when the final answer is
            // true.
            LogModule.ErrorLog("can not move!");

            return !IsInPugong();
        }

        /// <summary>
        /// False when no skill core exists; otherwise the core decides.
        /// </summary>
        public bool IsInPugong()
        {
            if (m_SkillCore == null)
            {
                return false;
            }
            return m_SkillCore.IsInPugong();
        }

        /// <summary>
        /// Movement gate for normal input. The checks run in order: death, the RequestSkill lock,
        /// control states, the current skill, animation state, then camera chat. The first blocking
        /// check returns false.
        /// </summary>
        public bool IsCanOperate_Move()
        {
            #region 无法移动的情况
            if (this.IsDie())
            {
                return false;
            }

            // For example, RequestSkill 10.0: at 10.5 the difference is 0.5 and movement is
            // refused. At 11.0 the check passes. A value of -1 or 0 fails the positive test and
            // never blocks.
            if (this.RequestSkill > 0 && (Time.time - this.RequestSkill) < 1)
            {
                return false;
            }

            // Reached once the lock has lapsed or was never set. It clears the lock even if a
            // later check in this call refuses movement.
            this.RequestSkill = -1;


            if (this.m_IsStun)
            {
                return false;
            }

            if (this.IsRoots)
            {
                return false;
            }

            if (this.m_IsFrozen)
            {
                return false;
            }

            if (this.IsImprisoned)
            {
                return false;
            }

            if (this.IsJiFei)
            {
                return false;
             }

            // These skill checks apply only when the core is casting and both the base and
            // extended skill rows are present.
            if (m_SkillCore != null)
            {
                if (m_SkillCore.IsUsingSkill
                    && m_SkillCore.UsingSkillBaseInfo != null
                    && m_SkillCore.UsingSkillExInfo != null)
                {
                    // Returning here skips the blood-awaken, jump and camera-chat checks below, so
                    // a breakable auto-repeat skill permits movement even in those states.
                    if (m_SkillCore.CanBreakAutoRepeatSkill)
                    {
                        return true;
                    }

                    // A skill that neither allows moving nor is broken by moving locks the player
                    // in place for its duration.
                    if (m_SkillCore.UsingSkillBaseInfo.IsMove == 0
                        && m_SkillCore.UsingSkillBaseInfo.IsMoveBreak == 0)
                    {
                        return false;
                    }

                    //普攻等待1.5秒移动
                    if((m_SkillCore.UsingSkillBaseInfo.SkillClass & (int)Garrevex.ESkillClass.Attack) != 0 && Time.time - m_fLastClickAttackBtTime < 1.5f)

                    {
                        return false;
                    }
                }
            }
            #endregion

            // Blood-awaken transition and jump animations block movement whether or not a skill is
            // active.
            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE)
            {
                return false;
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.State_Jump)
            {
                return false;
            }
            if (CameraLogic.Instance.IsChating)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same gate as IsCanOperate_Move with extra checks first: light state, team ship, bind,
        /// and later BindParent. It neither reads nor clears RequestSkill, so a recent skill
        /// request does not block here.
        /// </summary>
        public bool IsCanOperate_MoveOfStopCurrentSkill()
        {
            if (this.IsLightState)
            {
                return false;
            }

            if (this.IsInTeamShipCanNotMove())
            {
                return false;
            }
            if (m_bIsInBind)
            {
                return false;
            }

            #region 无法移动的情况
            if (this.IsDie())
            {
                return false;
            }

            if (this.m_IsStun)
            {
                return false;
            }

            if (this.IsRoots)
            {
                return false;
            }


            if (this.m_IsFrozen)
            {
                return false;
            }

            if (this.IsImprisoned)
            {
                return false;
            }

            if (this.IsJiFei)
            {
                return false;
            }

            if (m_SkillCore != null)
            {
                if (m_SkillCore.IsUsingSkill
                    && m_SkillCore.UsingSkillBaseInfo != null
                    && m_SkillCore.UsingSkillExInfo != null)
                {
                    if (m_SkillCore.CanBreakAutoRepeatSkill)
                    {
                        return true;
                    }

                    if (m_SkillCore.UsingSkillBaseInfo.IsMove == 0
                        && m_SkillCore.UsingSkillBaseInfo.IsMoveBreak == 0)
                    {
                        return false;
                    }

                    //普攻等待1.5秒移动
                    if((m_SkillCore.UsingSkillBaseInfo.SkillClass & (int)Garrevex.ESkillClass.Attack) != 0 && Time.time - m_fLastClickAttackBtTime < 1.5f)
                    {
                        return false;
                    }
                }
            }
            #endregion

            // Any positive BindParent refuses movement. This check runs after the skill checks, so
            // the CanBreakAutoRepeatSkill early return above skips it.
            if (BindParent > 0)
            {
                return false;
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE)
            {
                return false;
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.State_Jump)
            {
                return false;
            }
            if (CameraLogic.Instance.IsChating)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the server's direction value with Utils.DirServerToClient and applies it as the
        /// transform rotation.
        /// </summary>
        public void AdjustMainPlayerEnterSceneRotate(float fDir)
        {
            ObjTransform.rotation = Utils.DirServerToClient(fDir);
        }
        bool isTeamFollowWaiting = false;
        bool isChanging = false;
        bool isChangeMoveState = false; // 在过程队长改变了移动标志位；

        private int m_nTeamFollowObjId = -1;
        private Obj_OtherPlayer m_TeamFollowTarget = null;
        private bool m_bSendMessage = false;

        /// <summary>
        /// Shows or hides the shadow child. If no "Shadow" child exists, the call does nothing and
        /// the lookup is tried again next time.
        /// </summary>
        public void ShowShadow(bool bShow)
        {
            if (null == m_Shadow && null != ObjTransform)
            {
                Transform transObj = ObjTransform.Find("Shadow");
                if (null != transObj)
                {
                    m_Shadow = transObj.gameObject;
                }
            }

            if (null != m_Shadow)
            {
                // SetActive is called only when the state actually changes.
                if (m_Shadow.activeSelf != bShow)
                {
                    m_Shadow.SetActive(bShow);
                }
            }
        }

        /// <summary>
        /// Linear scan of OwnSkillInfo. Returns the first matching index, or -1 when the skill is
        /// not owned.
        /// </summary>
        public int GetSkillIndexById(int nSkillId)
        {
            for (int i = 0; i < OwnSkillInfo.Length; i++)
            {
                if (OwnSkillInfo[i].SkillId == nSkillId)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Full pre-cast check. It runs core and state checks, cooldown, table rows, the
        /// blood-awaken skill list, the current cast, control and silence or seal states, team
        /// ship, animation state, then each resource cost. The first failure returns false.
        /// </summary>
        public bool CheckBeforUseSkill(int nSkillId)
        {
            if (m_SkillCore == null)
            {
                return false;
            }

            if (IsDie())
            {
                return false;
            }
            if (m_bIsInBind)
            {
                return false;
            }
            int nSkillIndex = GetSkillIndexById(nSkillId);
            // The cooldown is checked only for owned skills. An id missing from OwnSkillInfo skips
            // this test and continues.
            if (nSkillIndex >= 0 && nSkillIndex < OwnSkillInfo.Length)
            {
                if (OwnSkillInfo[nSkillIndex].CDTime > 0)
                {
                    return false;
                }
            }

            //判断自己能使用相应技能
            Garrevex.Tab_SkillEx t_SkillEx = Garrevex.DataInstance<Garrevex.Tab_SkillEx>.Instance.GetDataById(nSkillId);
            // A skill with no Tab_SkillEx row can never pass.
            if (t_SkillEx == null)
            {
                return false;
            }

            Garrevex.Tab_SkillBase t_SkillBase = Garrevex.DataInstance<Garrevex.Tab_SkillBase>.Instance.GetDataById(t_SkillEx.BaseId);
            if (t_SkillBase == null)
            {
                return false;
            }
            
            // During blood awakening, only skills in the form's SkillIDList or basic attacks pass.
            // If either table row is missing, the restriction is skipped.
            if (BloodAwakenId > 0)
            {
                Garrevex.Tab_BloodPossessed t_Tab_BloodPossessed = Garrevex.DataInstance<Garrevex.Tab_BloodPossessed>.Instance.GetDataById(BloodAwakenId);
                if (null != t_Tab_BloodPossessed)
                {
                    Garrevex.Tab_BloodPossessedModel t_Tab_BloodPossessedModel = Garrevex.DataInstance<Garrevex.Tab_BloodPossessedModel>.Instance.GetDataById(t_Tab_BloodPossessed.JobModelIDList[(MenPai / 10) - 1]);

                    if (null != t_Tab_BloodPossessedModel)
                    {
                        //变身、血脉觉醒期间只可释放变身、血脉技能
                        if (!t_Tab_BloodPossessedModel.SkillIDList.Contains(nSkillId) && !t_SkillEx.IsPuGong)
                        {
                            return false;
                        }
                    }
                }
            }
            
            //技能释放中
            if (m_SkillCore.UsingSkillExInfo != null)
            {
                // While a skill is being cast: a current skill without the Attack class blocks
                // everything. Recasting the same skill needs IsCanBreakAutoRepeatSkillBySelf, and
                // any cast needs CanBreakAutoRepeatSkill.
                if (null != m_SkillCore.UsingSkillBaseInfo && (m_SkillCore.UsingSkillBaseInfo.SkillClass & (int)Garrevex.ESkillClass.Attack) == 0)
                {
                    return false;
                }
                if (m_SkillCore.UsingSkillExInfo.SkillExID == nSkillId && !m_SkillCore.IsCanBreakAutoRepeatSkillBySelf)
                {
                    return false;
                }

                if (!m_SkillCore.CanBreakAutoRepeatSkill)
                {
                    return false;
                }
            }

            //buff禁止移动的情况
            if (m_SkillCore.IsUsingSkill
                && m_SkillCore.UsingSkillBaseInfo != null
                && m_SkillCore.UsingSkillBaseInfo.IsMove == 0
                && m_SkillCore.UsingSkillBaseInfo.IsMoveBreak == 0)
            {
                return false;
            }

            // Stun, freeze and imprisonment let through only skills whose Forced value is
            // non-zero.
            if ((m_IsStun || m_IsFrozen || IsImprisoned) && t_SkillEx.Forced == 0)
            {
                return false;
            }

            // For example, a silenced player may still use an attack-class skill or any forced
            // skill. A non-attack, non-forced skill fails here.
            if (IsSilence && ((t_SkillBase.SkillClass & (int)Garrevex.ESkillClass.Attack) == 0 && t_SkillEx.Forced == 0))
            {
                //角色被禁言
                return false;
            }
            else if (IsSeal && t_SkillEx.Forced == 0 && !t_SkillEx.IsPuGong)
            {
                //角色被技能封印
                return false;
            }

            // While in a team ship, only skills flagged CanUseInNotIdle pass.
            if (IsInTeamShip() && !t_SkillEx.CanUseInNotIdle)
            {
                return false;
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE)
            {
                return false;
            }

            //满足使用技能的需求
            for (int i = 0; i < t_SkillEx.DelType_List.Count; ++i)
            {
                // DelType_List and DelNum_List are paired by index. For example, types [A, B] with
                // amounts [10, 5] run two CheckForUseSkillNeed checks, and either one failing
                // refuses the skill.
                Garrevex.ESkillDelGainsType delType = (Garrevex.ESkillDelGainsType)t_SkillEx.DelType_List[i];
                int delNum = t_SkillEx.DelNum_List[i];

                if (!CheckForUseSkillNeed(delType, delNum))
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Variant for callers that already have the table row and the team-ship state. It skips
        /// the death, bind and cooldown checks. skillExByID is dereferenced without a null check,
        /// so callers must pass a row.
        /// </summary>
        public bool CheckBeforUseSkill(int nSkillId, Garrevex.Tab_SkillEx skillExByID, bool isInTeam)
        {

            if (m_SkillCore == null)
            {
                return false;
            }
            // The base row is still looked up by id; a missing row refuses the skill.
            Garrevex.Tab_SkillBase t_SkillBase = Garrevex.DataInstance<Garrevex.Tab_SkillBase>.Instance.GetDataById(skillExByID.BaseId);
            if (t_SkillBase == null)
            {
                return false;
            }
            
            if (BloodAwakenId > 0)
            {
                Garrevex.Tab_BloodPossessed t_Tab_BloodPossessed = Garrevex.DataInstance<Garrevex.Tab_BloodPossessed>.Instance.GetDataById(BloodAwakenId);
                if (null != t_Tab_BloodPossessed)
                {
                    Garrevex.Tab_BloodPossessedModel t_Tab_BloodPossessedModel = Garrevex.DataInstance<Garrevex.Tab_BloodPossessedModel>.Instance.GetDataById(t_Tab_BloodPossessed.JobModelIDList[(MenPai / 10) - 1]);
    
                    if (null != t_Tab_BloodPossessedModel)
                    {
                        //变身、血脉觉醒期间只可释放变身、血脉技能
                        if (!t_Tab_BloodPossessedModel.SkillIDList.Contains(nSkillId) && !skillExByID.IsPuGong)
                        {
                            return false;
                        }
                    }
                }
            }
            
            //技能释放中
            if (m_SkillCore.UsingSkillExInfo != null)
            {
                if (null != m_SkillCore.UsingSkillBaseInfo && (m_SkillCore.UsingSkillBaseInfo.SkillClass & (int)Garrevex.ESkillClass.Attack) == 0)
                {
                    return false;
                }
                if (m_SkillCore.UsingSkillExInfo.SkillExID == nSkillId && !m_SkillCore.IsCanBreakAutoRepeatSkillBySelf)
                {
                    return false;
                }

                if (!m_SkillCore.CanBreakAutoRepeatSkill)
                {
                    return false;
                }
            }

            //buff禁止移动的情况
            if (m_SkillCore.IsUsingSkill
                && m_SkillCore.UsingSkillBaseInfo != null
                && m_SkillCore.UsingSkillBaseInfo.IsMove == 0
                && m_SkillCore.UsingSkillBaseInfo.IsMoveBreak == 0)
            {
                return false;
            }

            if ((m_IsStun || m_IsFrozen || IsImprisoned) && skillExByID.Forced == 0)
            {
                return false;
            }

            if (IsSilence && ((t_SkillBase.SkillClass & (int)Garrevex.ESkillClass.Attack) == 0 && skillExByID.Forced == 0))
            {
                //角色被禁言
                return false;
            }
            else if (IsSeal && skillExByID.Forced == 0 && !skillExByID.IsPuGong)
            {
                //角色被技能封印
                return false;
            }

            // isInTeam stands in for IsInTeamShip() in the first overload.
            if (isInTeam && !skillExByID.CanUseInNotIdle)
            {
                return false;
            }

            if (CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_BLOODAWAKE)
            {
                return false;
            }

            //满足使用技能的需求
            for (int i = 0; i < skillExByID.DelType_List.Count; ++i)
            {
                Garrevex.ESkillDelGainsType delType = (Garrevex.ESkillDelGainsType)skillExByID.DelType_List[i];
                int delNum = skillExByID.DelNum_List[i];

                if (!CheckForUseSkillNeed(delType, delNum))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True only when both rows exist and the target type lacks the NoNeedTarget bit. SelLogic
        /// must also be 0 or the skill must auto-select a target.
        /// </summary>
        public bool IsSkillNeedSelectTar(Garrevex.Tab_SkillBase _skillBase, Garrevex.Tab_SkillEx _skillEx)
        {
            if (_skillBase != null && _skillEx != null)
            {
                // For example, TargetType without the NoNeedTarget bit and SelLogic 0 gives true.
                // The same skill with a non-zero SelLogic and IsAutoSelectTar false gives false.
                if (((_skillBase.TargetType & (int)Garrevex.ETargetType.NoNeedTarget) == 0) && ((_skillBase.SelLogic == 0) || _skillBase.IsAutoSelectTar))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 使用技能基本流程
        /// </summary>
        public void UseSkillOpt(int nSkillId, GameObject skillBtn = null)
        {
            // A non-null button means manual input. The player is pulled out of a pending
            // auto-combat entry before the cast is resolved.
            if (skillBtn != null)
            {
                this.BreakWillEnterAutoCombat();
            }

            Garrevex.Tab_SkillEx skillExTab = Garrevex.DataInstance<Garrevex.Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (skillExTab == null)
            {
                return;
            }

            Garrevex.Tab_SkillBase skillTab = Garrevex.DataInstance<Garrevex.Tab_SkillBase>.Instance.GetDataById(skillExTab.BaseId);
            if (skillTab == null)
            {
                return;
            }

            // A NextSkillId of -2 is reset to -1 before a new request. Note that m_SkillCore is
            // dereferenced here without a null check.
            if (m_SkillCore.NextSkillId == -2)
            {
                m_SkillCore.NextSkillId = -1;
            }
            // Combo chaining for basic attacks. If the last basic attack has a NextSkillExId and
            // was used under 2 seconds ago, that follow-up id replaces the requested one.
            if (skillExTab.IsPuGong)
            {
                Garrevex.Tab_SkillEx lastSkillExTab = Garrevex.DataInstance<Garrevex.Tab_SkillEx>.Instance.GetDataById(m_SkillCore.LastPugongSkillId);
                if (lastSkillExTab != null)
                {
                    // For example, a last basic attack at 10.0 with a follow-up id: a press at
                    // 11.5 uses the follow-up, while a press at 12.0 uses the requested skill.
                    if (lastSkillExTab.IsPuGong && lastSkillExTab.NextSkillExId != -1 && (Time.time - m_SkillCore.LastPugongSkillTime < 2.0f))
                    {
                        nSkillId = lastSkillExTab.NextSkillExId;
                    }
                }
            }

            // The target is chosen with the possibly substituted id, so target rules follow the
            // combo step being cast.
            Obj_Character target = SelectTargetObj(nSkillId);
            CurUseSkillId = nSkillId;
            // 处理进入战斗状态
            this.OnEnterCombat(target);
        }

        /// <summary>
        /// Same as the button overload, but the caller supplies the target, so no auto-selection
        /// runs and auto-combat entry is not interrupted.
        /// </summary>
        public void UseSkillOpt(Obj_Character target, int nSkillId)
        {
            Garrevex.Tab_SkillEx skillExTab = Garrevex.DataInstance<Garrevex.Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (skillExTab == null)
            {
                return;
            }

            Garrevex.Tab_SkillBase skillTab = Garrevex.DataInstance<Garrevex.Tab_SkillBase>.Instance.GetDataById(skillExTab.BaseId);
            if (skillTab == null)
            {
                return;
            }

            if (m_SkillCore.NextSkillId == -2)
            {
                m_SkillCore.NextSkillId = -1;
            }
            if (skillExTab.IsPuGong)
            {
                Garrevex.Tab_SkillEx lastSkillExTab = Garrevex.DataInstance<Garrevex.Tab_SkillEx>.Instance.GetDataById(m_SkillCore.LastPugongSkillId);
                if (lastSkillExTab != null)
                {
                    if (lastSkillExTab.IsPuGong && lastSkillExTab.NextSkillExId != -1 && (Time.time - m_SkillCore.LastPugongSkillTime < 2.0f))
                    {
                        nSkillId = lastSkillExTab.NextSkillExId;
                    }
                }
            }
            // 处理进入战斗状态
            CurUseSkillId = nSkillId;
            this.OnEnterCombat(target);
        }

        /// <summary>
        /// Starts from the current selection and drops it when it is invalid. If the skill needs a
        /// target and none remains, it auto-selects one. Returns null when either skill table row
        /// is missing, whatever was selected.
        /// </summary>
        private Obj_Character SelectTargetObj(int nSkillId)
        {
            Obj_Character target = null;
            // The ServerID comparison excludes the player's own character from being kept as the
            // target.
            if (SelectTarget != null && SelectTarget.ServerID != ServerID)
            {
                target = SelectTarget;
                // NPCs are checked only for existence in ObjManager. The gameObject and active
                // checks in the following branches do not run for them.
                if (SelectTarget.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    if (!Singleton<ObjManager>.Instance.IsObjExist(SelectTarget.ServerID))
                    {
                        target = null;
                    }
                }
                else if (SelectTarget.gameObject == null)
                {
                    target = null;
                }
                else if (!SelectTarget.gameObject.activeSelf)
                {
                    target = null;
                }
                else if (target.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    Obj_OtherPlayer in_target = target as Obj_OtherPlayer;
                    if (in_target != null)
                    {
                        if (in_target.m_bInTeamShipNotCanAttacked)
                        {
                            target = null;
                        }
                        if (in_target.IsDie())
                        {
                            target = null;
                            MessageTipManager.ShowTips((int)ErrorCode.TIPS_TARGET_IS_DEATH);
                        }
                        // Only in scene 1350, a player target farther than 25 units is dropped
                        // when a nearer selectable player exists. For example, at distance 30 the
                        // search runs; at 20 it does not.
                        if (GameManager.gameManager.RunningScene == 1350)
                        {
                            float distance = Vector3.Distance(this.Position, in_target.Position);
                            if (distance > 25.0f)
                            {
                                if (this.IsExistNearerCanSelectOtherPlayer(nSkillId, in_target.ServerID, distance))
                                {
                                    target = null;
                                }
                            }
                        }
                    }
                }
            }

            // Both rows are needed before deciding; without them the method returns null even if a
            // valid target was kept.
            Garrevex.Tab_SkillEx skillEx = Garrevex.DataInstance<Garrevex.Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (skillEx == null)
            {
                return null;
            }
            Garrevex.Tab_SkillBase skillBase = Garrevex.DataInstance<Garrevex.Tab_SkillBase>.Instance.GetDataById(skillEx.BaseId);
            if (skillBase == null)
            {
                return null;
            }
            // With no valid target, a skill that needs one triggers SelectSkillTarget. A found
            // target other than the player becomes the visible selection; finding none clears the
            // selection.
            if (target == null || target.IsDie())
            {
                if (IsSkillNeedSelectTar(skillBase, skillEx))
                {
                    target = SelectSkillTarget(nSkillId);
                    if (target != null)
                    {
                        if (target.ObjType != GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            OnSelectTarget(target, false);
                        }
                    }
                    else
                    {
                        this.OnSelectTarget(null, false);
                    }
                }                
            }
            else
            {
                // When the kept target's reputation type is not the caster type, the skill's own
                // choice replaces it, but only when that choice is the main player.
                CharacterDefine.REPUTATION_TYPE ert = Reputation.GetObjReputionType(target);
                if (ert != CharacterDefine.REPUTATION_TYPE.REPUTATION_CASTER)
                {
                    Obj_Character _target = SelectSkillTarget(nSkillId);
                    if (_target != null)
                    {
                        if (_target.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            target = _target;
                        }
                    }
                }
            }
            // May return the main player, another character or null; UseSkillOpt passes it to
            // OnEnterCombat as is.
            return target;
        }
    }
}
