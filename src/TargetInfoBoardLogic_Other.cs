/*
 * Drives the head panel for whichever other character is selected, and for a player target turns a
 * click into a server request for that player's details. Widgets come from the attribute list by
 * EOtherHeadPanel slot. Each target-info event runs SetUpInfo, which rebinds them, records the
 * target's server id, guid, sex, sect and object id, and writes HP, name, level and head icon.
 * Level and HP events alter the panel only for the recorded server id, and OnClick works from the
 * guid and object id recorded there.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
using Games.LogicObj;

public class TargetInfoBoardLogic_Other : ComponentBase
{
    private UISprite m_booldProgressBar;
    private UILabel m_nameLabel;
    private UILabel m_LevelLabel;
    private UISprite m_HeadIcon;
    private OtherPlayerImpactUILogic m_ImpactUI;
    private Animation m_HpAnimation;
    private UILabel m_HpLabel;
    private UILabel m_ScenePoint;
    private GameObject m_DianFengLvl;
    private UISprite m_HeadpeiShi;

    private int m_OtherPlayerId = -1;
    private int m_OtherPlayerLevel = -1;
    private string m_OtherPlayerName = "";
    /// <summary>
    /// Until SetUpInfo runs, the -1 guid keeps OnClick from sending anything.
    /// </summary>
    private long m_Guid = -1;

    private bool m_bIsPlayer;//是否是玩家

    private int m_Sex;//性别
    private int m_MenPai;//门派
    /// <summary>
    /// Set from the message's ObjId and used only by OnClick's scene lookup; filtering and the head
    /// icon go by m_OtherPlayerId from vObj.ServerID instead.
    /// </summary>
    private int m_ObjId;//ObjID

    private void InitInspector()
    {
        // Slots are fixed by the EOtherHeadPanel values, so the attribute list order and the enum
        // must match for these lookups.
        AttributeList _AttrList = GetAttrList();
        List<GameObject> _List = _AttrList.m_lstGameObj;
        m_booldProgressBar = _List[(int)EOtherHeadPanel.blood].GetComponent<UISprite>();
        m_nameLabel = _List[(int)EOtherHeadPanel.name].GetComponent<UILabel>();
        m_LevelLabel = _List[(int)EOtherHeadPanel.level].GetComponent<UILabel>();
        m_HeadIcon = _List[(int)EOtherHeadPanel.HeadIcon].GetComponent<UISprite>();
        m_ImpactUI = CheckAndAddComp<OtherPlayerImpactUILogic>(_List[(int)EOtherHeadPanel.Impact]);
        m_HpAnimation = _List[(int)EOtherHeadPanel.hpEffect].GetComponent<Animation>();
        m_HpLabel = _List[(int)EOtherHeadPanel.hp].GetComponent<UILabel>();
        m_ScenePoint = _List[(int)EOtherHeadPanel.ScenePoint].GetComponent<UILabel>();
        m_DianFengLvl = _List[(int)EOtherHeadPanel.DianFengLvl];
        m_HeadpeiShi = _List[(int)EOtherHeadPanel.HeadPeiShi].GetComponent<UISprite>();
        // The handler is assigned rather than added, so rebinding on every selection leaves
        // exactly one OnClick on the first button.
        UIEventListener.Get(_AttrList.m_lstUIButton[0].gameObject).onClick = OnClick;
    }

    public override void Awake()
    {
        InitInspector();
        // Subscribing right after binding lets the first target-info event find the widgets ready.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Obj_Character, GC_SelectTarget_Ret,bool>(EEventType.Event_UpdateTargetInfo_Other, SetUpInfo);
        CEventManager.Instance.RegisterEvent<int,int>(EEventType.Event_UpdateTargetLevel, UpdateLevelLabel);
        CEventManager.Instance.RegisterEvent<int,long,long>(EEventType.Event_UpdateTargetHp_Other, UpdateHp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Obj_Character, GC_SelectTarget_Ret,bool>(EEventType.Event_UpdateTargetInfo_Other, SetUpInfo);
        CEventManager.Instance.UnRegisterEvent<int,int>(EEventType.Event_UpdateTargetLevel, UpdateLevelLabel);
        CEventManager.Instance.UnRegisterEvent<int,long,long>(EEventType.Event_UpdateTargetHp_Other, UpdateHp);
    }

    public override void OnDestroy()
    {
        // Unregistering here as well keeps the event manager from calling into a destroyed panel.
        OnDisable();
    }

    private void SetUpInfo(Obj_Character vObj, GC_SelectTarget_Ret vMsg,bool bIsPlayer)
    {
        // Widgets are rebound on every selection, before any field or label is written.
        InitInspector();
        m_bIsPlayer = bIsPlayer;
        m_OtherPlayerId = vObj.ServerID;
        m_OtherPlayerLevel = vObj.BaseAttr.Level;
        m_OtherPlayerName = vObj.BaseAttr.RoleName;
        m_Guid = vMsg.Guid;

        // Fill is current over maximum HP: 8000 of 10000 gives 0.8.
        m_booldProgressBar.fillAmount = (float)vMsg.CurHp / (float)vMsg.HpMax;
        m_HpLabel.text = Utils.GetHpString(vMsg.CurHp, true) + "/" + Utils.GetHpString(vMsg.HpMax, true);
        m_nameLabel.text = m_OtherPlayerName;

        m_Sex = vMsg.Sex;
        m_MenPai = vMsg.MenPai;
        m_ObjId = vMsg.ObjId;

        if (m_bIsPlayer)
        {
            // For players past level 350 the label shows only the amount above it, e.g. level 351
            // shows "1", with DianFengLvl shown and anchors shifted from 12/138 to 30/156. At 350
            // or below, and for every non-player, it reads "Lv." and the level with the marker
            // hidden.
            int level = 350;
            if ((m_OtherPlayerLevel) > level)
            {
                int addLevel = m_OtherPlayerLevel - level;
                m_LevelLabel.text = addLevel.ToString();
                m_LevelLabel.leftAnchor.Set(1, 30);
                m_LevelLabel.rightAnchor.Set(1, 156);
                if (!m_DianFengLvl.activeSelf)
                {
                    m_DianFengLvl.SetActive(true);
                }
            }
            else
            {
                m_LevelLabel.text = "Lv." + m_OtherPlayerLevel.ToString();
                m_LevelLabel.leftAnchor.Set(1, 12);
                m_LevelLabel.rightAnchor.Set(1, 138);
                if (m_DianFengLvl.activeSelf)
                {
                    m_DianFengLvl.SetActive(false);
                }
            }
        }
        else
        {
            m_LevelLabel.text = "Lv." + m_OtherPlayerLevel.ToString();
            m_LevelLabel.leftAnchor.Set(1, 12);
            m_LevelLabel.rightAnchor.Set(1, 138);
            if (m_DianFengLvl.activeSelf)
            {
                m_DianFengLvl.SetActive(false);
            }
        }

        // Called after the sect, sex and player flag are recorded, because the icon choice depends
        // on them.
        SetOHeadIcon();
        if (m_HeadpeiShi != null)
        {
            PeiShiDatacs.SetPeiShi_Head(m_HeadpeiShi, vMsg.HeadPeiShiId);
        }
    }

    private void SetOHeadIcon()
    {
        // Turned off up front; only a non-player with a positive ScenePoint turns it back on
        // below.
        if (m_ScenePoint.gameObject.activeSelf) { m_ScenePoint.gameObject.SetActive(false); }
        // May return null when the target is not in the scene. The table lookups below are
        // skipped in that case.
        Obj_Character objCharacter = ObjManager.GetInstance().FindObjCharacterInScene(m_OtherPlayerId);

        if (m_bIsPlayer)
        {
            // Positive sect and sex use SetHeadIcon; otherwise the icon is the HeadPic of the
            // model row found via RoleBaseID and CharModelID, and if the character is missing or
            // CharModelID is -1 the sprite is left unchanged.
            if (m_MenPai > 0 && m_Sex > 0)
            {
                GameManager.Instance.SetHeadIcon(m_HeadIcon, m_MenPai, m_Sex);
                m_HeadIcon.transform.localPosition = new Vector3(-124, -47, 0);
            }
            else
            {
                Tab_RoleBaseAttr t_RoleBaseAttr = objCharacter == null ? null : DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objCharacter.BaseAttr.RoleBaseID);
                if (t_RoleBaseAttr != null && t_RoleBaseAttr.CharModelID != -1)
                {
                    Tab_CharModel charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(t_RoleBaseAttr.CharModelID);
                    m_HeadIcon.spriteName = charModel.HeadPic;
                    m_HeadIcon.transform.localPosition = new Vector3(-124, -47, 0);
                }
            }
        }
        else
        {
            // A friendly reputation gives npc_01, any other result gives moster_01.
            if (Reputation.GetObjReputionType(objCharacter) == Games.GlobeDefine.CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIEND)
            {
                m_HeadIcon.spriteName = "npc_01";
            }
            else
            {
                m_HeadIcon.spriteName = "moster_01";
            }
            m_HeadIcon.transform.localPosition = new Vector3(-124, -47, 0);

            Tab_RoleBaseAttr t_RoleBaseAttr = objCharacter == null ? null : DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objCharacter.BaseAttr.RoleBaseID);
            if (t_RoleBaseAttr != null && t_RoleBaseAttr.ScenePoint > 0)
            {
                if (!m_ScenePoint.gameObject.activeSelf) { m_ScenePoint.gameObject.SetActive(true); }
                UIManager.SetLabel(m_ScenePoint, t_RoleBaseAttr.ScenePoint.ToString());
            }
        }
    }

    /// <summary>
    /// Uses the same 350 threshold and anchor pairs as SetUpInfo; the label is touched only when
    /// nObjId is the tracked server id.
    /// </summary>
    private void UpdateLevelLabel(int nObjId,int level)
    {
        m_OtherPlayerLevel = level;
        if (nObjId == m_OtherPlayerId)
        {
            if (m_bIsPlayer)
            {
                int _level = 350;
                if (level > _level)
                {
                    int addLevel = m_OtherPlayerLevel - _level;
                    m_LevelLabel.text = addLevel.ToString();
                    m_LevelLabel.leftAnchor.Set(1, 30);
                    m_LevelLabel.rightAnchor.Set(1, 156);
                    if (!m_DianFengLvl.activeSelf) { m_DianFengLvl.SetActive(true); }
                }
                else 
                {
                    m_LevelLabel.text = "Lv." + m_OtherPlayerLevel.ToString();
                    m_LevelLabel.leftAnchor.Set(1, 12);
                    m_LevelLabel.rightAnchor.Set(1, 138);
                    if (m_DianFengLvl.activeSelf) { m_DianFengLvl.SetActive(false); }
                }
            }
            else 
            {
                m_LevelLabel.text = "Lv." + m_OtherPlayerLevel.ToString();
                m_LevelLabel.leftAnchor.Set(1, 12);
                m_LevelLabel.rightAnchor.Set(1, 138);
                if (m_DianFengLvl.activeSelf) { m_DianFengLvl.SetActive(false); }
            }
        }
    }

    private void UpdateHp(int nObjId, long lCurHp, long lHpMax)
    {
        // Only the tracked target's HP updates the label and bar, with the same text and ratio as
        // SetUpInfo.
        if (m_OtherPlayerId != nObjId) {return;}
        m_HpLabel.text = Utils.GetHpString(lCurHp, true) + "/" + Utils.GetHpString(lHpMax, true);
        m_booldProgressBar.fillAmount = (float)lCurHp / (float)lHpMax;
    }

    /// <summary>
    /// Passes impact data to m_ImpactUI only for the tracked server id.
    /// </summary>
    private void AddImpact(int nObjId, WELTATROImpactData data)
    {
        if (m_OtherPlayerId != nObjId) {return;}
        m_ImpactUI.AddImpact(data);
    }

    /// <summary>
    /// Deletes the impact nImpactId from m_ImpactUI under the same id filter.
    /// </summary>
    private void DeleteImpact(int nObjId, int nImpactId)
    {
        if (m_OtherPlayerId != nObjId) { return; }
        m_ImpactUI.DeleteImpact(nImpactId);
    }


    public void OnClick(GameObject go)
    {
        // Nothing is sent before a target is set, in scene class 600, in running scene 1350, or
        // for an in-scene NPC whose RobotId is positive.
        if (m_Guid < 0) { return; }

        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 600) { return; } // 特殊演化场景
        if (GameManager.gameManager.RunningScene == 1350) { return; }

        Obj_Character objCharacter2 = ObjManager.Instance.FindObjCharacterInScene(m_ObjId);
        if(objCharacter2 != null)
        {
            Obj_NPC obj_NPC = objCharacter2 as Obj_NPC;
            if (null != obj_NPC &&  obj_NPC.RobotId > 0)
            {
                return;
            }
        }

        // Non-player targets stop here, so the request, stored position and sound are for players
        // only.
        if (m_bIsPlayer)
        {
            CG_CheckOtherPlayerInfo _msg = new CG_CheckOtherPlayerInfo();
            _msg.Guid = m_Guid;

            NetworkSystem.Instance.SendMessage(_msg);
            // The icon's pivot goes to world space and then into the first UIRoot's local space,
            // and that point is stored in ChatUrlPosition.
            Vector3 t_pos = UIRoot.list[0].transform.InverseTransformPoint(m_HeadIcon.cachedTransform.TransformPoint(Vector3.zero));
            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = t_pos;

            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        }
    }

}
