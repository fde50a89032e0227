using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Scene;
using Garrevex;
using UnityEngine;

namespace Games.LogicObj
{
    /// <summary>
    /// Another player in the scene (and the base of the main player): adds what players have over
    /// NPCs: flying, speed-up, mount and fly heights of the name board, bound children (a rider
    /// on a double mount), the player head info and the followers shown with the player.
    /// </summary>
    public class Obj_OtherPlayer : Obj_Character
    {
        public Obj_OtherPlayer()
        {
            m_ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER;
        }

        public PlayerHeadInfo m_playerHeadInfo;
        public Obj_XingHun XingHunObj;
        /// <summary>The guard (shou hu) that walks with the player.</summary>
        public Obj_Follower ShouHuLogic;

        /// <summary>The guard (escort) effect shown on the player; -1 for none.</summary>
        private int m_nShouHuEffectId = -1;

        /// <summary>Shows the guard (escort) effect nShouHuId on the player, in place of the last one; 0 or less takes it off.</summary>
        public void ShowShouHu(int nShouHuId)
        {
            if (m_nShouHuEffectId > 0)
            {
                StopEffect(m_nShouHuEffectId);
            }
            m_nShouHuEffectId = nShouHuId > 0 ? nShouHuId : -1;
            if (m_nShouHuEffectId > 0)
            {
                PlayEffect(m_nShouHuEffectId);
            }
        }

        public override bool Init(Obj_Init_Data initData)
        {
            if (!base.Init(initData))
            {
                return false;
            }
            MenPai = initData.m_nMenPai;
            Sex = initData.m_Sex;
            SetGuildGuid(initData.m_GuildGuid);
            ShowStarSoulId = initData.m_nShowStarSoul;
            if (initData.m_nMaiDianShowStarSoul != null)
            {
                ShowMaiDianStarSoulId = new List<int>(initData.m_nMaiDianShowStarSoul);
            }
            ShowWarPetId = initData.m_nShowWarPet;
            XingHunSelectId = initData.m_nXingHunId;
            m_IsFlying = initData.m_FlyData != null && initData.m_FlyData.IsFlying;
            InitNameBoard();
            ShowShouHu(initData.m_nShouHuId);
            return true;
        }

        protected override string HeadInfoName
        {
            get { return "PlayerHeadInfo"; }
        }

        protected override void OnNameBoardLoaded()
        {
            m_playerHeadInfo = CheckAndAddComp<PlayerHeadInfo>(this, HeadInfoBoard);
            if (m_playerHeadInfo != null && m_playerHeadInfo.m_LabelName != null)
            {
                UIManager.SetLabel(m_playerHeadInfo.m_LabelName, BaseAttr.RoleName);
            }
        }

        #region fly
        private bool m_IsFlying;
        public bool IsFlying
        {
            get { return m_IsFlying; }
            set
            {
                m_IsFlying = value;
                if (!value)
                {
                    m_CurFlyState = GameDefine_Globe.FLY_STATE.STATE_IDLE;
                }
            }
        }

        private GameDefine_Globe.FLY_STATE m_CurFlyState = GameDefine_Globe.FLY_STATE.STATE_IDLE;
        public GameDefine_Globe.FLY_STATE CurFlyState
        {
            get { return m_CurFlyState; }
        }

        /// <summary>True while flying towards a point (FlyToDest), until it is reached.</summary>
        public bool IsFlyMoving
        {
            get { return m_IsFlying && m_CurFlyState == GameDefine_Globe.FLY_STATE.STATE_MOVE; }
        }

        /// <summary>Height a flier keeps over the ground.</summary>
        protected const float FLY_HEIGHT = 6f;
        /// <summary>Extra name board height while flying or mounted.</summary>
        private const float FLY_NAMEBOARD_HEIGHT = 0.5f;
        private const float MOUNT_NAMEBOARD_HEIGHT = 0.8f;

        private Vector3 m_FlyDest;
        /// <summary>Speed of the current fly move; the move speed when not above 0.</summary>
        private float m_fFlyMoveSpeed = -1f;
        /// <summary>The current fly move goes to the height of its destination too (FlyMoveTo).</summary>
        private bool m_bFlyMoveHeight;

        public bool IsCanFlyOperate
        {
            get { return m_IsFlying && !IsDie(); }
        }

        public bool IsCanFlyStateChange
        {
            get { return !IsDie() && !m_IsStun && !m_IsFrozen && !IsImprisoned; }
        }

        public bool IsCanLand
        {
            get { return m_IsFlying && !IsFlyMoving; }
        }

        /// <summary>The server put the player in the air at pos, standing.</summary>
        public void GoToFlyIdle(Vector3 pos)
        {
            StopMove();
            m_IsFlying = true;
            m_CurFlyState = GameDefine_Globe.FLY_STATE.STATE_IDLE;
            Vector3 ground = ActiveScene.GetTerrainPosition(new Vector3(pos.x, 0f, pos.z));
            Position = new Vector3(pos.x, Mathf.Max(pos.y, ground.y + FLY_HEIGHT), pos.z);
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_FLY_TOCLOUD, -1, true);
        }

        /// <summary>
        /// GoToFlyIdle with the rest of a fly state: a point to face (zero keeps the facing) and a
        /// fly move (target, speed, animation, moving flag). The player hovers standing at pos; a
        /// move in progress is not resumed, the next fly move message starts it again.
        /// </summary>
        public void GoToFlyIdle(Vector3 pos, Vector3 faceTo, Vector3 moveTo, float fMoveSpeed, int nAnimId, bool bMoving)
        {
            GoToFlyIdle(pos);
            if (faceTo != Vector3.zero)
            {
                FaceTo(faceTo);
            }
        }

        /// <summary>The server put the player back on the ground at pos.</summary>
        public void GoToLand(Vector3 pos)
        {
            m_IsFlying = false;
            m_CurFlyState = GameDefine_Globe.FLY_STATE.STATE_IDLE;
            Position = ActiveScene.GetTerrainPosition(new Vector3(pos.x, 0f, pos.z));
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR, -1, true);
        }

        /// <summary>Stops a fly move and hovers where the player is (back on the ground when not bKeepFly).</summary>
        public void ResetToFlyIdle(bool bKeepFly)
        {
            m_CurFlyState = GameDefine_Globe.FLY_STATE.STATE_IDLE;
            if (!bKeepFly)
            {
                GoToLand(Position);
            }
        }

        public void FlyToDest(Vector3 dest)
        {
            if (!m_IsFlying)
            {
                return;
            }
            m_FlyDest = dest;
            m_fFlyMoveSpeed = -1f;
            m_bFlyMoveHeight = false;
            m_CurFlyState = GameDefine_Globe.FLY_STATE.STATE_MOVE;
            FaceTo(dest);
        }

        /// <summary>
        /// A fly move the server sends for another player: flies to pos (its height too) at fSpeed,
        /// playing the flight animation nAnimId; with bFaceTo the player turns along horDir. vertDir
        /// is the climb direction that goes with it; the destination's height already says it.
        /// </summary>
        public void FlyMoveTo(Vector3 pos, Vector3 vertDir, Vector3 horDir, float fSpeed, int nAnimId, bool bFaceTo)
        {
            if (!m_IsFlying)
            {
                return;
            }
            m_FlyDest = pos;
            m_fFlyMoveSpeed = fSpeed;
            m_bFlyMoveHeight = true;
            m_CurFlyState = GameDefine_Globe.FLY_STATE.STATE_MOVE;
            if (bFaceTo && horDir.sqrMagnitude > 0f)
            {
                FaceTo(Position + horDir);
            }
            PlayFlyAnim(nAnimId);
        }

        /// <summary>Plays a flight animation (climbing, diving, speeding ...) by its animation id.</summary>
        public void PlayFlyAnim(int nAnimId)
        {
            if (nAnimId < 0)
            {
                return;
            }
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_OTHER, nAnimId, true);
        }

        private void UpdateFlyMove()
        {
            if (!IsFlyMoving || m_ObjTransform == null)
            {
                return;
            }
            Vector3 pos = m_ObjTransform.position;
            Vector3 target = m_bFlyMoveHeight ? m_FlyDest : new Vector3(m_FlyDest.x, pos.y, m_FlyDest.z);
            Vector3 delta = target - pos;
            float dist = delta.magnitude;
            float step = (m_fFlyMoveSpeed > 0f ? m_fFlyMoveSpeed : MoveSpeed) * Time.deltaTime;
            if (dist <= step)
            {
                m_ObjTransform.position = target;
                m_CurFlyState = GameDefine_Globe.FLY_STATE.STATE_IDLE;
                return;
            }
            m_ObjTransform.position = pos + delta / dist * step;
        }

        public float GetFlyNameBoardHeight()
        {
            return m_IsFlying ? FLY_NAMEBOARD_HEIGHT : 0f;
        }

        public float GetMountNameBoardHeight()
        {
            return IsOnMount() ? MOUNT_NAMEBOARD_HEIGHT : 0f;
        }
        #endregion

        /// <summary>Knocked into the air by a hit (the skill side sets it).</summary>
        public bool IsJiFei;

        /// <summary>The running scene lets players fly.</summary>
        public bool IsCanFly()
        {
            Tab_SceneClass scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
            return scene != null && scene.IsCanFly;
        }

        /// <summary>Lands where the player is.</summary>
        public void StopFly()
        {
            if (m_IsFlying)
            {
                GoToLand(Position);
            }
        }

        #region speed up
        private bool m_IsSpeedup;
        public bool IsSpeedup
        {
            get { return m_IsSpeedup; }
            set { SetSpeedUp(value); }
        }

        public void SetSpeedUp(bool bSpeedUp)
        {
            m_IsSpeedup = bSpeedUp;
        }
        #endregion

        #region wing
        /// <summary>Seconds between two shows of the wing's effect.</summary>
        private const float WING_SHOW_INTERVAL = 10f;
        private int m_LoadedWingId = -1;
        private float m_fWingEffectDelay;

        /// <summary>Shows the wing (the attributes' wing when nWingId is -1).</summary>
        public void LoadWing(int nWingId = -1)
        {
            if (nWingId < 0 && BaseAttr != null)
            {
                nWingId = BaseAttr.WingId;
            }
            m_LoadedWingId = nWingId;
            InitWing(nWingId);
            if (CanActiveEffect())
            {
                PlayWingEffect();
            }
            m_fWingEffectDelay = WING_SHOW_INTERVAL;
        }

        /// <summary>Shows another wing's effect at once (fitting), not changing the attributes.</summary>
        public void ChangeWingEffect(int nWingId)
        {
            InitWing(nWingId);
            PlayWingEffect();
            m_fWingEffectDelay = WING_SHOW_INTERVAL;
        }

        /// <summary>The next periodic show of the wing's effect waits fDelay seconds.</summary>
        public void SetWingEffectDelay(float fDelay)
        {
            m_fWingEffectDelay = fDelay;
        }

        /// <summary>Follows a change of the wing id and shows the wing's effect every few seconds.</summary>
        public void UpdateWingPower()
        {
            if (BaseAttr != null && BaseAttr.WingId != m_LoadedWingId)
            {
                LoadWing(BaseAttr.WingId);
                return;
            }
            if (m_CurrentWingEffectId == -1 || !CanActiveEffect())
            {
                return;
            }
            m_fWingEffectDelay -= Time.deltaTime;
            if (m_fWingEffectDelay <= 0f)
            {
                PlayWingEffect();
                m_fWingEffectDelay = WING_SHOW_INTERVAL;
            }
        }
        #endregion

        #region name board
        public override Color GetNameBoardColor()
        {
            if (BaseAttr != null && BaseAttr.PkValue > 0)
            {
                return Color.red;
            }
            return base.GetNameBoardColor();
        }

        public void SetNameBoardColor()
        {
            if (BaseAttr != null && BaseAttr.PkValue > 0)
            {
                SetRedNameBoard();
            }
            else
            {
                SetNormalNameBoard();
            }
        }
        #endregion

        protected override void Update()
        {
            base.Update();
            UpdateFlyMove();
        }
    }
}
