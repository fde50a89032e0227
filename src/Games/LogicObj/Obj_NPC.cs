using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

namespace Games.LogicObj
{
    /// <summary>
    /// An NPC or monster of the scene: its table row (Tab_RoleBaseAttr) from the create message,
    /// the missions it offers, the king's look when it shows a crowned player's statue, its head
    /// info and the birth animation it starts with.
    /// </summary>
    public class Obj_NPC : Obj_Character
    {
        public Obj_NPC()
        {
            m_ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_NPC;
        }

        private Tab_RoleBaseAttr m_RoleBaseData;
        public Tab_RoleBaseAttr RoleBaseData
        {
            get { return m_RoleBaseData; }
            set { m_RoleBaseData = value; }
        }

        public NPCHeadInfo NPCHeadInfo;
        public List<int> m_listMissionID = new List<int>();
        public WELTATROKingAvatarData m_KingAvatarData;
        public int StartAnimaId = -1;

        private int m_RobotId;
        public int RobotId
        {
            get { return m_RobotId; }
        }

        /// <summary>King statues show the crowned player; every other NPC is a common one.</summary>
        public NPCType NPCType
        {
            get { return m_KingAvatarData != null ? NPCType.NPCType_King : NPCType.NPCType_Common; }
        }

        public override bool Init(Obj_Init_Data initData)
        {
            if (!base.Init(initData))
            {
                return false;
            }
            m_RoleBaseData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(initData.m_RoleBaseID);
            if (m_RoleBaseData != null)
            {
                if (string.IsNullOrEmpty(BaseAttr.RoleName))
                {
                    BaseAttr.RoleName = m_RoleBaseData.Name;
                }
                if (ModelID < 0)
                {
                    ModelID = m_RoleBaseData.CharModelID;
                    ReloadCharModel();
                }
                // The missions it offers: its dialog row's mission list (-1 an empty slot).
                m_listMissionID.Clear();
                Tab_NpcDialog dialog = DataInstance<Tab_NpcDialog>.Instance.GetDataById(m_RoleBaseData.DialogID);
                if (dialog != null)
                {
                    m_listMissionID.AddRange(dialog.MissionIDList.FindAll(id => id != -1));
                }
            }
            m_RobotId = initData.m_RobotId;
            m_KingAvatarData = initData.m_KingData;
            StartAnimaId = initData.StartAnimaId;
            if (StartAnimaId > 0)
            {
                SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_OTHER, StartAnimaId, true);
            }
            if (m_RoleBaseData == null || m_RoleBaseData.ShowNameBoard != 0)
            {
                InitNameBoard();
            }
            return true;
        }

        protected override string HeadInfoName
        {
            get { return "NPCHeadInfo"; }
        }

        protected override void OnNameBoardLoaded()
        {
            NPCHeadInfo = CheckAndAddComp<NPCHeadInfo>(this, HeadInfoBoard);
            if (NPCHeadInfo != null && NPCHeadInfo.m_LabelName != null)
            {
                UIManager.SetLabel(NPCHeadInfo.m_LabelName, BaseAttr.RoleName);
            }
        }

        /// <summary>The crowned player changed: the statue takes the new look.</summary>
        public void UpdateKingData(WELTATROKingAvatarData kingData)
        {
            m_KingAvatarData = kingData;
            if (kingData != null && BaseAttr != null)
            {
                BaseAttr.RoleName = kingData.Name;
            }
            ResetNameBoard();
        }

        /// <summary>When the NPC's voice line last played (Time.time); the dialog plays it at most every 8 s.</summary>
        public float LastTimePlaySound = float.MinValue;

        /// <summary>The NPC's facing before a dialog turned it to the player, restored when it closes.</summary>
        private Quaternion m_DialogRotation;
        private bool m_bInDialog;

        /// <summary>A dialog with the NPC opened: it turns to the main player.</summary>
        public void OnShowDialog()
        {
            Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            if (mainPlayer == null || m_ObjTransform == null)
            {
                return;
            }
            if (!m_bInDialog)
            {
                m_DialogRotation = Rotation;
                m_bInDialog = true;
            }
            FaceTo(mainPlayer.Position);
        }

        /// <summary>The dialog closed: the NPC turns back to where it faced before.</summary>
        public void OnCloseDialog()
        {
            if (!m_bInDialog)
            {
                return;
            }
            m_bInDialog = false;
            Rotation = m_DialogRotation;
        }

        /// <summary>A speech bubble over the NPC's head for fLifeTime seconds (story events).</summary>
        public void ShowPaoPao(string strText, float fLifeTime)
        {
            if (string.IsNullOrEmpty(strText))
            {
                return;
            }
            CEventManager.Instance.FireEvent<string, float, int, GameObject, float>(EEventType.Event_ShowStoryPaoPao, strText, fLifeTime, ServerID, gameObject, 2f + DeltaHeight, null);
        }

        public override bool IsShowNameBoard()
        {
            if (m_RoleBaseData != null && m_RoleBaseData.ShowNameBoard == 0)
            {
                return false;
            }
            return base.IsShowNameBoard();
        }
    }
}
